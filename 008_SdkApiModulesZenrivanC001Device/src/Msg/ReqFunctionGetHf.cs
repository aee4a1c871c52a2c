/*
 * Asks for the HF card setting with FunctionGet/GetHfCard. It has no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetHf : ReqBase
{
    public ReqFunctionGetHf()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetHfCard;
    }
}
