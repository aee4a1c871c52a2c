/*
 * Enrollment request grouping tag reads by device serial number and channel. Each tag carries its
 * Epc, Tid, UserBank, antenna, read count, Rssi and FirstSeen value.
 */
using Newtonsoft.Json;

namespace Elvalin.Kiosk.SmartLocker.Models.Requests
{
    public class TagData
    {
        /// <summary>
        /// The string fields default to empty, not null.
        /// </summary>
        public string Epc { get; set; } = "";
        public string Tid { get; set; } = "";
        public string UserBank { get; set; } = "";
        public int Antenna { get; set; }
        public int ReadCount { get; set; }
        public int Rssi { get; set; }
        public long FirstSeen { get; set; }
    }

    public class ChannelInfo
    {
        /// <summary>
        /// Serialized under the JSON name uids.
        /// </summary>
        [JsonProperty("uids")]
        public TagData[] UIDs { get; set; }
        public string DeviceSerialNumber { get; set; }
        public int Channel { get; set; }
    }

    public class EnrollItemsRequest
    {
        public ChannelInfo[] Channels { get; set; }
    }
}
