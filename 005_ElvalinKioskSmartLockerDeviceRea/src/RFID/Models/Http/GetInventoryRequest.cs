using Newtonsoft.Json;
using System.ComponentModel;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// مشخصات درخواست فهرست برداری تگها
    /// </summary>
    public class GetInventoryRequest : StartAsynceInventoryRequest
    {
        /// <summary>
        /// مدت زمان  فهرست برداری حسب میلی ثانیه
        /// </summary>
        [JsonProperty("timeout")]
        [DefaultValue(2000)]
        public int Timeout { get; set; }

    }
}
