/*
 * Builds the RS485 light switch request (tag 5).
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485Switch : ReqBase
{
    public byte Switch { get; set; }

    public Req485Switch()
    {
        CmdType = eCmdType.Rs485Light;
        CmdTag = 5;
    }

    internal override void SendPacked()
    {
        // The payload is the one Switch byte, sent as given.
        CmdData = [Switch];
    }
}
