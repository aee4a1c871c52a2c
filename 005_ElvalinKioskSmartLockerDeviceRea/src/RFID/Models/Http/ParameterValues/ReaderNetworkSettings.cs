/*
 * Parameter payload that groups the reader's IP settings under ip_settings and its wireless
 * settings under wireless_settings, each in its own type.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues
{
    public class ReaderNetworkSettings
    {
        [JsonProperty("ip_settings")]
        public ReaderNetworkSettingsIpSettings ReaderNetworkSettingsIpSettings { get; set; }

        [JsonProperty("wireless_settings")]
        public ReaderNetworkSettingsWirelessSettings ReaderNetworkSettingsWirelessSettings { get; set; }
    }
}
