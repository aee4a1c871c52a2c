/*
 * Asks for device time with FunctionGet/GetDevTime. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetDevTime : ReqBase
{
    public ReqFunctionGetDevTime()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetDevTime;
    }
}
