using Newtonsoft.Json;
using System.ComponentModel;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    /// <summary>
    /// DefaultValue only tells Newtonsoft which value counts as the default. It does not assign
    /// Antennas, which stays null unless set. Null members are still written as JSON null under
    /// default serializer settings.
    /// </summary>
    public class StartAsynceInventoryRequest
    {
        /// <summary>
        /// شماره کانال آنتن ها
        /// </summary>
        [JsonProperty("antennas")]
        [DefaultValue(new int[] { 1 })]
        public int[] Antennas { get; set; }

        /// <summary>
        /// پارامتر های فیلتر
        /// </summary>
        [JsonProperty("tag_filter")]
        public TagFilter TagFilter { get; set; }

        /// <summary>
        /// پارامترهای محل حافظه داخلی نقطه دسترسی
        /// </summary>
        [JsonProperty("bank_data_option")]
        public BankDataOpt BankDataOpt { get; set; }
    }
}
