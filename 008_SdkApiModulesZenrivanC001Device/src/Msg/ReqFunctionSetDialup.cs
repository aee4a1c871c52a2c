/*
 * Sets the dialup mode with FunctionSet/SetDialup.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetDialup : ReqBase
{
    public byte DialupSetMode { get; set; }

    public ReqFunctionSetDialup()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetDialup;
    }

    internal override void SendPacked()
    {
        // The payload is the single DialupSetMode byte, passed through unchanged.
        CmdData = [DialupSetMode];
    }
}
