/*
 * RFID tag as read from JSON with snake_case field names, plus a conversion to the requests-model
 * TagData.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public class TagInfo
    {
        [JsonProperty("epc")]
        public string Epc { get; set; }
        [JsonProperty("tid")]
        public string Tid { get; set; }
        [JsonProperty("bank_data")]
        public string BankData { get; set; }
        [JsonProperty("antenna")]
        public int Antenna { get; set; }
        [JsonProperty("read_count")]
        public int ReadCount { get; set; }
        [JsonProperty("protocol")]
        public int Protocol { get; set; }
        [JsonProperty("rssi")]
        public int Rssi { get; set; }
        [JsonProperty("firstseen_timestamp")]
        public long FirstseenTimestamp { get; set; }
        [JsonProperty("lastseen_timestamp")]
        public long LastseenTimestamp { get; set; }

        /// <summary>
        /// Builds a new TagData on every access. BankData becomes UserBank and FirstseenTimestamp
        /// becomes FirstSeen, while Protocol and LastseenTimestamp are not carried over.
        /// </summary>
        public SmartLocker.Models.Requests.TagData TagData => new SmartLocker.Models.Requests.TagData(){
            Antenna = Antenna,
            Epc = Epc,
            Tid = Tid,
            ReadCount = ReadCount,
            Rssi = Rssi,
            UserBank = BankData,
            FirstSeen = FirstseenTimestamp
        };
    }
}
