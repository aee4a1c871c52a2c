/*
 * Models the reader's active-mode HTTP traffic: the events the reader posts and the commands sent
 * back to it. EventContent keeps event_data as a raw JsonElement and decodes it on demand
 * according to event_type. A tag_read payload becomes a TagInfo array and a heart_beat payload
 * becomes an int. Both enums carry StringEnumConverter and EnumMember values, so Newtonsoft writes
 * and reads them as snake_case strings such as "tag_read" rather than numbers.
 */
using System.Text.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http.ActiveMode
{
    public class ActiveModeCommandResponse
    {
        /// <summary>
        /// Serialized as the string form of RemoteCommandType, so SetGpo becomes "set_gpo";
        /// CommandData is kept as an undecoded string.
        /// </summary>
        [JsonProperty("command_type")]
        public RemoteCommandType CommandType { get; set; }

        [JsonProperty("command_data")]
        public string CommandData { get; set; }
    }

    public class EnableActiveModeRequest
    {
        /// <summary>
        /// DefaultValue is only metadata: a new instance still has ActiveModeServerUrl null and
        /// PeriodMs 0 until they are assigned.
        /// </summary>
        [DefaultValue("http://203.0.113.10:5118/api/active/take-events")]
        public string ActiveModeServerUrl { get; set; }

        [DefaultValue(2000)]
        public int PeriodMs { get; set; }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum EventType
    {
        [System.Runtime.Serialization.EnumMember(Value = "tag_read")]
        TagRead,

        [System.Runtime.Serialization.EnumMember(Value = "reader_exception")]
        ReaderException,

        [System.Runtime.Serialization.EnumMember(Value = "tag_coming")]
        TagComing, // Wiegand协议

        [System.Runtime.Serialization.EnumMember(Value = "heart_beat")]
        HeartBeat, // 心跳包

        [System.Runtime.Serialization.EnumMember(Value = "sync_time_req")]
        SyncTimeReq // 设备请求主动模式的服务器或反向签到的服务器校时
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum RemoteCommandType
    {
        [System.Runtime.Serialization.EnumMember(Value = "sync_time")]
        SyncTime,

        [System.Runtime.Serialization.EnumMember(Value = "set_gpo")]
        SetGpo,

        [System.Runtime.Serialization.EnumMember(Value = "reboot")]
        Reboot
    }


    public class EventContent
    {
        [JsonProperty(PropertyName = "reader_name")]
        public string ReaderName { get; set; }

        [JsonProperty(PropertyName = "event_type")]
        public EventType EventType { get; set; }


        /// <summary>
        /// Kept as an undecoded JsonElement because its shape depends on EventType; read it through
        /// GetTagInfo or GetHeartBeatInfo.
        /// </summary>
        [JsonProperty(PropertyName = "event_data")]
        public JsonElement EventData { get; set; }


        // 基本上都遵从以下格式
        // {
        //     "reader_name": "R2000-125X000099",
        //     "event_type": "tag_read",
        //     "event_data": [{
        //         "ep": "E200000000000000000015",
        //         "at": 1,
        //         "bd": "E200000000000000000015",
        //         "rc": 1
        //     }]
        // }

        public TagInfo[] GetTagInfo()
        {
            if (EventType == EventType.TagRead)
            {
                // GetRawText turns the element back into JSON text so that Newtonsoft parses it
                // and applies TagInfo's ep, bd, at and rc JsonProperty names.
                var tags = JsonConvert.DeserializeObject<TagInfo[]>(EventData.GetRawText());
                return tags;
            }

            // Every event type other than tag_read gives null, so callers must check for null
            // before using the array.
            return null;
        }

        public int? GetHeartBeatInfo()
        {
            if (EventType == EventType.HeartBeat)
            {
                // The payload must be a bare JSON integer within int range; a string, object or
                // out-of-range number makes the serializer throw.
                var epoch = System.Text.Json.JsonSerializer.Deserialize<int>(EventData);
                return epoch;
            }
            return null;
        }
    }

    public class TagInfo
    {
        /// <summary> 
        /// RFID标签的EPC
        /// </summary> 
        [JsonProperty("ep")]
        public string Epc { get; set; }

        /// <summary>
        /// 标签在{qt_user、qt_tid、qt_reserved} 区内读到的数据
        /// 若设置{at=qt_user,bs=[4,name,user]}, 设备读name.user={0x11,0x22,0x33}, 则bd={0x11,0x22,0x33}
        /// 若设置{at=qt_tid,bs=[2,4]}, 设备读到tid.4={0x55,0x66}, 则bd={0x55,0x66}
        /// </summary>
        [JsonProperty("bd")]
        public string BankData { get; set; }

        /// <summary>
        /// 标签在群组5的第二通道，那么at={'group': 5, 'channel': 2}
        /// 标签在第1套物理天线组（at=0),at 为天线端口 ID
        /// </summary>
        [JsonProperty("at")]
        public int Antenna { get; set; }

        /// <summary>
        /// 标签从首次被读到到本次被读到，累计读的次数
        /// </summary>
        [JsonProperty("rc")]
        public int ReadCount { get; set; }
    }
}
