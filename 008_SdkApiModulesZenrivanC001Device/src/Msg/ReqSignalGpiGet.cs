/*
 * Reads GPI with SignalGpi/GetGpi. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqSignalGpiGet : ReqBase
{
    public ReqSignalGpiGet()
    {
        base.CmdType = eCmdType.SignalGpi;
        CmdTag = (byte)eSignalGpi.GetGpi;
    }
}
