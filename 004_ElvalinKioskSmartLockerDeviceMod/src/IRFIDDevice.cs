/*
 * Contract for an RFID reader split into numbered channels: callers check readiness and state,
 * trigger single or batch scans, and read or overwrite a channel's tag inventory.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public interface IRFIDDevice
    {
        int ScanInterval { get; set; }

        bool IsReady { get; }
        DeviceStateEnum State { get; }
        ChannelInfo GetChannel(int channelId);
        TagInfo[] GetChannelInventory(int channelId);
        void ScanBatchChannels();
        void ScanChannels();
        void SetChannelInventory(int channelId, TagInfo[] tags);
    }
}
