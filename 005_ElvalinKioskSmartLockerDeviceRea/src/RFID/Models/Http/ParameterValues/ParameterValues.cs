using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues
{
    /// <summary>
    /// reader/network_settings/wireless_settings
    /// </summary>
    public class ReaderNetworkSettingsWirelessSettings
    {
        /// <summary>
        /// 无线认证模式
        /// </summary>
        [JsonProperty("auth_mode")]
        public string AuthMode { get; set; }

        /// <summary>
        /// 手机发射的WiFi 的名称
        /// </summary>
        [JsonProperty("ssid")]
        public string Ssid { get; set; }

        /// <summary>
        /// WiFi 密码
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }
    }

    /// <summary>
    /// rf/tx_powers/[index]
    /// </summary>
    public class RfTxPowers
    {
        /// <summary>
        /// 天线端口 ID
        /// </summary>
        [JsonProperty("antenna")]
        public int Antenna { get; set; }

        /// <summary>
        ///  读射频功率[0,34.5]分贝
        /// </summary>
        [JsonProperty("read_power")]
        public int ReadPower { get; set; }

        /// <summary>
        /// 写射频功率[0,34.5]分贝
        /// </summary>
        [JsonProperty("write_power")]
        public int WritePower { get; set; }
    }
}
