/*
 * Value shapes for reader parameters, used as the param_value of a write or the result of a read:
 * antenna transmit powers, hardware identifiers, and network settings split into IP and wireless
 * parts. Each property maps to a snake_case key through Newtonsoft JsonProperty.
 */
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues
{
    public class RfTxPowers
    {
        [JsonProperty("antenna")]
        public int Antenna { get; set; }
        /// <summary>
        /// Read and write powers are set separately for each antenna.
        /// </summary>
        [JsonProperty("read_power")]
        public int ReadPower { get; set; }
        [JsonProperty("write_power")]
        public int WritePower { get; set; }
    }

    public class HardwareInfo
    {
        [JsonProperty("main_board")]
        public string MainBoard { get; set; }
        [JsonProperty("rfid_module")]
        public string RfidModule { get; set; }
    }

    public class ReaderNetworkSettings
    {
        [JsonProperty("ip_settings")]
        public ReaderNetworkSettingsIpSettings ReaderNetworkSettingsIpSettings { get; set; }
        [JsonProperty("wireless_settings")]
        public ReaderNetworkSettingsWirelessSettings ReaderNetworkSettingsWirelessSettings { get; set; }
    }

    public class ReaderNetworkSettingsIpSettings
    {
        [JsonProperty("ip")]
        public string Ip { get; set; }
        [JsonProperty("mask")]
        public string Mask { get; set; }
        [JsonProperty("gateway")]
        public string Gateway { get; set; }
    }

    public class ReaderNetworkSettingsWirelessSettings
    {
        [JsonProperty("auth_mode")]
        public string AuthMode { get; set; }
        [JsonProperty("ssid")]
        public string Ssid { get; set; }
        [JsonProperty("password")] 
        public string Password { get; set; }
    }
}
