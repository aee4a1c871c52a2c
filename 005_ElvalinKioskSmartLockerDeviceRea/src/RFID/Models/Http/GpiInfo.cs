using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// One input port as reported by getgpi. Gpi is the port number as the reader numbers it.
    /// </summary>
    public class GpiInfo
    {
        /// <summary>
        /// شماره پورت
        /// </summary>
        [JsonProperty("gpi")]
        public int Gpi { get; set; }

        /// <summary>
        /// وضعیت کنونی
        /// 0 Low
        /// 1 High
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }
    }
}
