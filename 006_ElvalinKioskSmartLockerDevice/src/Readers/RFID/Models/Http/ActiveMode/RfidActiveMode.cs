/*
 * Models for event and command messages exchanged with an RFID reader in active mode. EventContent
 * keeps event_data as a raw JsonElement, and GetTagInfo or GetHeartBeatInfo parses it only when
 * event_type matches, returning null otherwise. Enums travel as their EnumMember strings through
 * Newtonsoft's StringEnumConverter.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ActiveMode
{
    /// <summary>
    /// CommandData stays a plain string for the caller to interpret according to CommandType.
    /// </summary>
    public class ActiveModeCommandResponse
    {
        [JsonProperty("command_type")]
        public RemoteCommandType CommandType { get; set; }
        [JsonProperty("command_data")]
        public string CommandData { get; set; }
    }

    public class EnableActiveModeRequest
    {
        /// <summary>
        /// DefaultValue only records a value and assigns nothing, so ActiveModeServerUrl starts
        /// null and PeriodMs starts at 0 unless set.
        /// </summary>
        [DefaultValue("http://203.0.113.10:5118/api/active/take-events")]
        public string ActiveModeServerUrl { get; set; }

        [DefaultValue(2000)]
        public int PeriodMs { get; set; }
    }
    
    public class EventContent
    {
        [JsonProperty("reader_name")]
        public string ReaderName { get; set; }

        [JsonProperty("event_type")]
        public EventType EventType { get; set; }

        /// <summary>
        /// Held unparsed because its shape depends on EventType: an array of tags for tag_read and
        /// a number for heart_beat.
        /// </summary>
        [JsonProperty("event_data")]
        public JsonElement EventData { get; set; }

        public TagInfo[] GetTagInfo()
        {
            if (EventType == EventType.TagRead)
            {
                // Read with Newtonsoft, whose JsonProperty names on TagInfo map short keys such as
                // "ep".
                return JsonConvert.DeserializeObject<TagInfo[]>(EventData.GetRawText());
            }
            // Events other than TagRead give null, not an empty array.
            return null;
        }

        public int? GetHeartBeatInfo()
        {
            if (EventType == EventType.HeartBeat)
            {
                // Expects event_data to be a bare JSON number such as 5; anything else makes
                // Deserialize throw.
                return EventData.Deserialize<int>();
            }
            return null;
        }
    }
    
    /// <summary>
    /// 재고 조회 응답 클래스, https://info.rfidonline.or.kr 참조
    /// </summary>
    public class TagInfo
    {
        [JsonProperty("ep")]
        public string Epc { get; set; }
        [JsonProperty("bd")]
        public string BankData { get; set; }
        [JsonProperty("at")]
        public int Antenna { get; set; }
        [JsonProperty("rc")]
        public int ReadCount { get; set; }
    }

    /// <summary>
    /// Unknown strings make StringEnumConverter throw during deserialization.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EventType
    {
        [EnumMember(Value = "tag_read")]
        TagRead = 0,
        [EnumMember(Value = "reader_exception")]
        ReaderException = 1,
        [EnumMember(Value = "tag_coming")]
        TagComing = 2,
        [EnumMember(Value = "heart_beat")]
        HeartBeat = 3,
        [EnumMember(Value = "sync_time_req")]
        SyncTimeReq = 4
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum RemoteCommandType
    {
        [EnumMember(Value = "sync_time")]
        SyncTime = 0,
        [EnumMember(Value = "set_gpo")]
        SetGpo = 1,
        [EnumMember(Value = "reboot")]
        Reboot = 2
    }

}
