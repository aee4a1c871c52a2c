/*
 * Plain settings for launching a browser: per-platform application and parameter entries, an
 * auto-start flag (off by default) and a delay defaulting to 1000.
 */
namespace Elvalin.Kiosk.Core.Models.Configuration
{
    public class BrowserLaunchConfiguration
    {
        public string Platform { get; set; }

        public string Application { get; set; }

        public string Parameters { get; set; }
    }

    public class BrowserConfiguration
    {
        /// <summary>
        /// Defaults to an empty array rather than null, so iterating it needs no null check when
        /// nothing is configured.
        /// </summary>
        public BrowserLaunchConfiguration[] Launch { get; set; } = new BrowserLaunchConfiguration[] { };

        public bool AutoStart { get; set; } = false;

        public int Delay { get; set; } = 1000;
    }
}
