/*
 * Configures locks with FunctionSet/SetLock.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetLock : ReqBase
{
    public byte LockType { get; set; } = 0;
    public byte LockCount { get; set; } = 1;

    public byte IsEnableViceDoor { get; set; } = 0x00;

    public ReqFunctionSetLock()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetLock;
    }

    internal override void SendPacked()
    {
        // Sends three bytes in this order: LockType, LockCount, IsEnableViceDoor. With the
        // defaults the payload is [0x00, 0x01, 0x00].
        CmdData = [LockType, LockCount, IsEnableViceDoor];
    }
}
