/*
 * Asks for the finger setting with FunctionGet/GetFinger. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetFinger : ReqBase
{
    public ReqFunctionGetFinger()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetFinger;
    }
}
