/*
 * Asks for the dialup setting with FunctionGet/GetDialup. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetDialup : ReqBase
{
    public ReqFunctionGetDialup()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetDialup;
    }
}
