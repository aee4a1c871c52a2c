/*
 * Restarts the device using Restart with tag 1.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqReboot : ReqBase
{
    public ReqReboot()
    {
        CmdType = eCmdType.Restart;
        CmdTag = 1;
    }
}
