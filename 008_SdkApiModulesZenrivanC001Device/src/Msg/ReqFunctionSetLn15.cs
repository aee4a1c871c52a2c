/*
 * Sets the LN15 lock count with FunctionSet/LN15.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetLn15 : ReqBase
{
    public byte LockCount { get; set; }

    public ReqFunctionSetLn15()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.LN15;
    }

    internal override void SendPacked()
    {
        // The payload is only the LockCount byte, so counts range from 0 to 255.
        CmdData = [LockCount];
    }
}
