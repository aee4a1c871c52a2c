/*
 * Stops tag reading with RFID/StopReadTags. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqRfidStopInventory : ReqBase
{
    public ReqRfidStopInventory()
    {
        base.CmdType = eCmdType.RFID;
        CmdTag = (byte)eRFID.StopReadTags;
    }
}
