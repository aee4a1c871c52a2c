/*
 * Requests lock data by RS485 address (tag 8), with Addr as the single payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485GetLockByAddr : ReqBase
{
    public byte Addr { get; set; } = 0;

    public Req485GetLockByAddr()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = 8;
    }

    internal override void SendPacked()
    {
        // With Addr at its default of 0, CmdData is left unassigned by this method.
        if (Addr != 0x00)
            CmdData = [Addr];
    }
}
