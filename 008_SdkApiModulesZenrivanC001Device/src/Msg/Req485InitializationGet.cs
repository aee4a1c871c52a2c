/*
 * RS485 lock request with tag 11. It has no fields and no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485InitializationGet : ReqBase
{
    public Req485InitializationGet()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = 11;
    }
}
