/*
 * Configures RS485 locks with FunctionSet/SetRs485.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetRs485 : ReqBase
{
    public byte IsEnable { get; set; } = 0;
    public byte LockAllCount { get; set; } = 18;
    public byte LockEnableCount { get; set; } = 0;

    public ReqFunctionSetRs485()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetRs485;
    }

    internal override void SendPacked()
    {
        // Sends three bytes: IsEnable, LockAllCount, LockEnableCount. With the defaults the
        // payload is [0, 18, 0].
        CmdData = [IsEnable, LockAllCount, LockEnableCount];
    }
}
