/*
 * Turns the inventory beep on or off with FunctionSet/SetInventoryBeep.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetInventoryBeep : ReqBase
{
    public bool IsEnable { get; set; }

    public ReqFunctionSetInventoryBeep()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetInventoryBeep;
    }

    internal override void SendPacked()
    {
        // The bool becomes a single byte, 1 for true and 0 for false.
        CmdData = [IsEnable ? (byte)1 : (byte)0];
    }
}
