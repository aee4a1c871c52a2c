/*
 * Asks for the RS485 setting with FunctionGet/GetRs485. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetRs485 : ReqBase
{
    public ReqFunctionGetRs485()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetRs485;
    }
}
