/*
 * Asks for the lock count using FunctionGet with the same LnLockCount tag as the setters.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetLnLock : ReqBase
{
    public ReqFunctionGetLnLock()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.LnLockCount;
    }
}
