using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Tag record in the HTTP model namespace. The inventory responses deserialize into the shared
    /// device TagInfo instead, so GetInventoryResponse never fills this type. Timestamps are int
    /// milliseconds, which caps them at int.MaxValue, about 24.8 days.
    /// </summary>
    public class TagInfo
    {
        /// <summary>
        /// EPC آنتن
        /// </summary>
        [JsonProperty("epc")]
        public string Epc { get; set; }

        /// <summary>
        /// داده های خوانده شده در محل ابحافظه داخلی
        /// </summary>
        [JsonProperty("bank_data")]
        public string BankData { get; set; }

        /// <summary>
        /// شماره آنتن
        /// 0 در صورت نبودن تگ در الحاظه
        /// </summary>
        [JsonProperty("antenna")]
        public int Antenna { get; set; }

        /// <summary>
        /// تعداد دفعات حواندن این تگ
        /// </summary>
        [JsonProperty("read_count")]
        public int ReadCount { get; set; }

        /// <summary>
        /// 0 EPC Class 1 Gen 2
        /// 1 EPC Class 1 Gen 2
        /// 2 ISO 18000-6B
        /// پشتیبانی از پروتوکل
        /// </summary>
        [JsonProperty("protocol")]
        public int Protocol { get; set; }

        /// <summary>
        /// شدت سیگنال دریافتی
        /// </summary>
        [JsonProperty("rssi")]
        public int Rssi { get; set; }

        /// <summary>
        /// زمان اولین دریافت بر حسب میلی ثانیه
        /// </summary>
        [JsonProperty("firstseen_timestamp")]
        public int FirstseenTimestamp { get; set; }

        /// <summary>
        /// زمان آخرین دریافت بر حسب میلی ثانیه
        /// </summary>
        [JsonProperty("lastseen_timestamp")]
        public int LastseenTimestamp { get; set; }
    }
}
