/*
 * Contract for an RFID reader that works by channel. SetConfig supplies an address and a channel
 * limit, and the scan methods refresh the channels. The TagInfo inventory of each channel can be
 * read or replaced by its channel id.
 */
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;

public interface IRFIDDevice
{
    string Vendor { get; }

    bool IsReady { get; }

    DeviceStateEnum State { get; }

    ChannelInfo GetChannel(int channelId);

    TagInfo[] GetChannelInventory(int channelId);

    int ScanInterval { get; set; }

    void ScanBatchChannels();

    void ScanChannels();

    void SetChannelInventory(int channelId, TagInfo[] tags);

    void SetConfig(string address, int maxChannels);
}

public enum RfidChannelStateEnum
{
    Offline = 0,
    Online = 1
}
