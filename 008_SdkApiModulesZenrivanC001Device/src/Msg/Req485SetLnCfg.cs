/*
 * Sets the lock-count configuration with FunctionSet/LnLockCount.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485SetLnCfg : ReqBase
{
    public byte IsEnable { get; set; }
    public byte LockCount { get; set; }

    public Req485SetLnCfg()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.LnLockCount;
    }

    internal override void SendPacked()
    {
        // Sends two bytes, IsEnable then LockCount, which is the same type, tag and layout as
        // ReqFunctionSetLnLock.
        CmdData = [IsEnable, LockCount];
    }
}
