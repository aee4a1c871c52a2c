namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    /// <summary>
    /// RFID 설정 옵션(Config)
    /// </summary>
    public class RfidOptions
    {
        /// <summary>
        /// Both transports are optional; nothing in this model requires either to be set.
        /// </summary>
        public RfidOptionsTcp Tcp { get; set; }
        public RfidOptionsHttp Http { get; set; }
    }

    /// <summary>
    /// TCP 통신 설정 옵션(Config)
    /// </summary>
    public class RfidOptionsTcp
    {
        /// <summary>
        /// Host and port are kept apart, so callers build the endpoint themselves.
        /// </summary>
        public string Host { get; set; }
        public int Port { get; set; }
    }

    /// <summary>
    /// Http 통신 설정 옵션(Config)
    /// </summary>
    public class RfidOptionsHttp
    {
        public string Host { get; set; }
        public int Port { get; set; }
    }
}
