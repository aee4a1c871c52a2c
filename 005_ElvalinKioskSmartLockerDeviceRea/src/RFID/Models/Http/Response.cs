using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// خروجی سرویس
    /// </summary>
    public class Response
    {
        /// <summary>
        /// نام دستگاه
        /// </summary>
        [JsonProperty("reader_name")]
        public string ReaderName { get; set; }

        /// <summary>
        /// نام عملگر
        /// </summary>
        [JsonProperty("op_type")]
        public string OpType { get; set; }

        /// <summary>
        /// کد خطا
        /// 0 در صورت موفقیت
        /// </summary>
        [JsonProperty("err_code")]
        public int ErrCode { get; set; }

        /// <summary>
        /// توضیحات خطا
        /// </summary>
        [JsonProperty("err_string")]
        public string ErrString { get; set; }
    }
}
