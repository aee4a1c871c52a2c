/*
 * Asks for the RFID setting with FunctionGet/GetRfid. It has no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetRfid : ReqBase
{
    public ReqFunctionGetRfid()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetRfid;
    }
}
