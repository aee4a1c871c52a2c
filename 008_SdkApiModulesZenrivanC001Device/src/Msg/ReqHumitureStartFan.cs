/*
 * Starts the fan with Humiture/StartTheFan. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqHumitureStartFan : ReqBase
{
    public ReqHumitureStartFan()
    {
        CmdType = eCmdType.Humiture;
        CmdTag = (byte)eHumiture.StartTheFan;
    }
}
