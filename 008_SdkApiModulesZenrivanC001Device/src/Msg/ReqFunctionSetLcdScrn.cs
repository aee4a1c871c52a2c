/*
 * Turns the LCD screen on or off with FunctionSet/SetLcdScrn.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetLcdScrn : ReqBase
{
    public byte IsEnableLcdScrn { get; set; }

    public ReqFunctionSetLcdScrn()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetLcdScrn;
    }

    internal override void SendPacked()
    {
        // The payload is the single IsEnableLcdScrn byte, with no conversion.
        CmdData = [IsEnableLcdScrn];
    }
}
