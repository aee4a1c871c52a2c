/*
 * Requests an RS485 version (tag 9), with Addr as the optional single payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485GetVersion : ReqBase
{
    public byte Addr { get; set; } = 0xFF;

    public Req485GetVersion()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = 9;
    }

    internal override void SendPacked()
    {
        // With the default Addr of 0xFF, CmdData is left unassigned by this method.
        if (Addr != 0xFF)
            CmdData = [Addr];
    }
}
