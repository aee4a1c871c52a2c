/*
 * Holds one RFID channel's id, its online or offline state and the tags read on it, starting with
 * an empty tag array.
 */
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Models.Requests;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public class ChannelInfo
    {
        public int ChannelId { get; set; }
        public RfidChannelStateEnum State { get; set; }
        public TagInfo[] Tags { get; set; } = new TagInfo[0];
    }
}
