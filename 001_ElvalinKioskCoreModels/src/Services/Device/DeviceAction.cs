namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    using System;
    using Elvalin.Kiosk.Core.Models.Data;

    /// <summary>
    /// An action the device offers, with its parameters.
    /// </summary>
    public class DeviceAction
    {
        /// <summary>
        /// Machine readable name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Human readable description
        /// </summary>
        public string Description { get; set; }

        public DeviceConfig[] Params { get; set; }

        /// <summary>
        /// Enabled by default.
        /// </summary>
        public Boolean Enabled { get; set; } = true;
    }
}
