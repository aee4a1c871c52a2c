/*
 * Asks for the humiture setting with FunctionGet/GetHumiture. It has no fields or SendPacked
 * override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetHumiture : ReqBase
{
    public ReqFunctionGetHumiture()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetHumiture;
    }
}
