using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Requested level for one output port, sent inside a SetGpoRequest. 0 drives it low and 1
    /// drives it high.
    /// </summary>
    public class GpoState
    {
        /// <summary>
        /// شماره پورت
        /// </summary>
        [JsonProperty("gpo")]
        public int Gpo { get; set; }

        /// <summary>
        /// وضعیت نهایی
        /// 0 Low
        /// 1 High
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }
    }
}
