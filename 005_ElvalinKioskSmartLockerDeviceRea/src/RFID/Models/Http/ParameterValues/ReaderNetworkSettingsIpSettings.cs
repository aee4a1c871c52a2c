/*
 * Maps the ip, mask and gateway fields of the reader's IP settings, all kept as plain strings with
 * no address validation.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues
{
    public class ReaderNetworkSettingsIpSettings
    {
        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("mask")]
        public string Mask { get; set; }

        [JsonProperty("gateway")]
        public string Gateway { get; set; }
    }
}
