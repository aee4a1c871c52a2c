using Newtonsoft.Json;
using System;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Narrows an inventory by comparing bits of one memory bank, from StartBit on, against Mask.
    /// Bank uses the same 0 to 3 codes as BankDataOpt.
    /// </summary>
    public class TagFilter
    {
        /// <summary>
        /// آدرس محل حافظه داخلی نقطه دسترسی
        /// RESERVED (RESERVED Memory Bank)
        /// EPC (EPC Memory Bank)
        /// TID (TID Memory Bank)
        /// USER (USER Memory Bank)
        /// 0 (hex, 00)
        /// 1 (hex, 01)
        /// 2 (hex, 02)
        /// 3 (hex, 03)
        /// </summary>
        [JsonProperty("bank")]
        public int Bank { get; set; }

        /// <summary>
        /// موقعیت بیت شروع مقدار
        /// </summary>
        [JsonProperty("start_bit")]
        public int StartBit { get; set; }

        /// <summary>
        /// مقدار خوانده شده
        /// </summary>
        [JsonProperty("mask")]
        public string Mask { get; set; }

        /// <summary>
        /// در صورت برابری مقدار true و در صورت مساوی نبودن false
        /// </summary>
        [JsonProperty("match")]
        public bool Match { get; set; }
    }
}
