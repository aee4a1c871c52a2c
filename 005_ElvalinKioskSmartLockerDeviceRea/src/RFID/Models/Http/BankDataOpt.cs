using Newtonsoft.Json;
using System;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// Selects which tag memory bank is read back with an inventory and which block range of it.
    /// Bank takes the codes 0 to 3 listed on the property.
    /// </summary>
    public class BankDataOpt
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
        /// بلاک شروع خوانده شدن این تگ در بازه
        /// </summary>
        [JsonProperty("start_block")]
        public int StartBlock { get; set; }

        /// <summary>
        /// تعداد بلاک های خوانده شده در این تگ
        /// </summary>
        [JsonProperty("block_count")]
        public int BlockCount { get; set; }

        /// <summary>
        /// رمز عبور دسترسی و نوشتن
        /// </summary>
        [JsonProperty("access_password")]
        public string AccessPassword { get; set; }

    }
}
