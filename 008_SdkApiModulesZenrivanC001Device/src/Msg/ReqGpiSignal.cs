/*
 * Reads GPI with SignalGpi/GetGpi, the same type and tag as ReqSignalGpiGet.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqGpiSignal : ReqBase
{
    public ReqGpiSignal()
    {
        CmdType = eCmdType.SignalGpi;
        CmdTag = (byte)eSignalGpi.GetGpi;
    }
}
