/*
 * RS485 lock request with tag 10. It has no fields and no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485InitializationSet : ReqBase
{

    public Req485InitializationSet()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = 10;
    }
}
