using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Result uses the shared device TagInfo type, not the Http.TagInfo model in this namespace.
    /// </summary>
    public class GetInventoryResponse : Response
    {
        /// <summary>
        /// تگ پیدا شده
        /// سایز می تواند صفر و یا متفاوت باشد
        /// </summary>
        [JsonProperty("result")]
        public Elvalin.Kiosk.SmartLocker.Device.Models.TagInfo[] Result { get; set; }
    }
}
