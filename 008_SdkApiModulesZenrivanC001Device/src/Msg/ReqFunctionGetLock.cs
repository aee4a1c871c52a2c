/*
 * Asks for the lock setting with FunctionGet/GetLock. It has no SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetLock : ReqBase
{
    public ReqFunctionGetLock()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetLock;
    }
}
