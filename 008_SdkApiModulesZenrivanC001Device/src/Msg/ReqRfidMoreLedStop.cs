/*
 * Stops the multi-LED function with RFID/MoreLenStop. It has no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqRfidMoreLedStop : ReqBase
{
    public ReqRfidMoreLedStop()
    {
        CmdType = eCmdType.RFID;
        CmdTag = (byte)eRFID.MoreLenStop;
    }
}
