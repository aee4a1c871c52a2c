/*
 * Names a tag memory region to read, as a bank, first block and block count, plus an access
 * password, under snake_case JSON keys.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http
{
    public class BankDataOpt
    {
        [JsonProperty("bank")]
        public int Bank { get; set; }
        [JsonProperty("start_block")]
        public int StartBlock { get; set; }
        [JsonProperty("block_count")]
        public int BlockCount { get; set; }
        [JsonProperty("access_password")]
        public string AccessPassword { get; set; }
    } 
}
