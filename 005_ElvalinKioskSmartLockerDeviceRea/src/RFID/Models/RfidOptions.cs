/*
 * Connection settings for the reader: an Http host and port that HttpGate uses to build its URLs,
 * plus a Tcp pair of the same shape.
 */
namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    public class RfidOptions
    {
        public RfidOptionsTcp Tcp { get; set; }

        public RfidOptionsHttp Http { get; set; }
    }

    public class RfidOptionsTcp
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }

    public class RfidOptionsHttp
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }
}
