using System;
using System.Linq;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    /// <summary>
    /// Configuration instance. Handles system and user configuration in json format
    /// </summary>
    /// <remarks>User configuration will be merged with system configuration. Container as first key and section will be appended after each-other</remarks>
    public interface IPlatformConfiguration
    {
        /// <summary>
        /// Retrieves Boolean value from configuration
        /// </summary>
        /// <param name="container">First layer of configuration</param>
        /// <param name="section">Configuration section container</param>
        /// <param name="key">The value key</param>
        /// <param name="defaultValue">Value returned if not existing</param>
        /// <returns>Boolean value</returns>
        bool GetBoolValue(string container, string section, string key, bool defaultValue = false);

        /// <summary>
        /// Retrieves Integer value from configuration
        /// </summary>
        /// <param name="container">First layer of configuration</param>
        /// <param name="section">Configuration section container</param>
        /// <param name="key">The value key</param>
        /// <param name="defaultValue">Value returned if not existing</param>
        /// <returns>Integer value</returns>
        int GetIntValue(string container, string section, string key, int defaultValue = 0);

        /// <summary>
        /// Gets value from configuration
        /// </summary>
        /// <param name="container">First layer of configuration</param>
        /// <param name="section">Configuration section container</param>
        /// <param name="key">The value key</param>
        /// <returns>String value</returns>
        /// <exception cref="Exception">Retrieved when missing values or configuration</exception>
        string GetValue(string container, string section, string key);

        /// <summary>
        /// Reloads configuration and raises <c>ConfigurationLoaded</c> when operation is ready.
        /// <para>
        /// In case of system configuration all the users must be re-authenticated and all the service must be restarted. Should be avoided during runtime
        /// </para>
        /// </summary>
        void ReloadConfiguration();

        /// <summary>
        /// The value is stored as a string whatever its type, so GetBoolValue and GetIntValue read
        /// it back by parsing.
        /// </summary>
        void SetValue(string container, string section, string key, string value);
    }
}
