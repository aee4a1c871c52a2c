/*
 * Asks for the infrared time with FunctionGet/InfraredTime. It has no fields or SendPacked
 * override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetInfraredTime : ReqBase
{
    public ReqFunctionGetInfraredTime()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.InfraredTime;
    }
}
