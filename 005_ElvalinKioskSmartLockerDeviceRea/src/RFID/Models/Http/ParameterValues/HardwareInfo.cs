/*
 * Result payload for a parameter query, holding the main-board and RFID-module description strings
 * the reader reports.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ParameterValues
{
    public class HardwareInfo
    {
        [JsonProperty("main_board")]
        public string MainBoard { get; set; }

        [JsonProperty("rfid_module")]
        public string RfidModule { get; set; }
    }

}
