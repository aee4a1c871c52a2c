/*
 * Configures the lock count with FunctionSet/LnLockCount.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetLnLock : ReqBase
{
    public byte Enable { get; set; }
    public byte LockCount { get; set; }

    public ReqFunctionSetLnLock()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.LnLockCount;
    }

    internal override void SendPacked()
    {
        // Sends Enable then LockCount, which is the same layout as Req485SetLnCfg.
        CmdData = [Enable, LockCount];
    }
}
