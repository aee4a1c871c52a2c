/*
 * Says whether the terminal is managed locally or remotely, with the remote address, terminal id,
 * token and support phone. Mode defaults to Local.
 */
namespace Elvalin.Kiosk.Core.Models.Configuration
{
    public enum ManagementMode
    {
        Local = 0,

        Remote = 1
    }

    public class ManagementConfiguration
    {
        public ManagementMode Mode { get; set; } = ManagementMode.Local;

        public string Address { get; set; }

        public string TerminalId { get; set; }

        public string Token { get; set; }

        public string SupportPhone { get; set; }
    }
}
