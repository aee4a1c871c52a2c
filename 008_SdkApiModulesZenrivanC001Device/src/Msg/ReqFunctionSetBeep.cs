/*
 * Controls the beeper with FunctionSet/SetBeepControl, sending an on/off flag and a Time byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System.Buffers;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetBeep : ReqBase
{
    public bool IsOpen { get; set; }
    public byte Time { get; set; }


    public ReqFunctionSetBeep()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetBeepControl;
    }

    internal override void SendPacked()
    {
        // IsOpen becomes 1 or 0, giving a two-byte payload such as [1, 5].
        CmdData = [IsOpen ? (byte)1 : (byte)0, Time];
    }
}
