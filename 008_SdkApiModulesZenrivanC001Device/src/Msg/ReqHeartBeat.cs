/*
 * Sends a software heartbeat. The internal constructor limits creation to this assembly.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqHeartBeat : ReqBase
{
    internal ReqHeartBeat()
    {
        base.CmdType = eCmdType.HartBeat;
        CmdTag = (byte)eHartBeat.SoftHartBeat;
    }
}
