/*
 * Asks for the LCD screen setting with FunctionGet/GetLcdScrn. It has no fields or SendPacked
 * override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetLcdScrn : ReqBase
{
    public ReqFunctionGetLcdScrn()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetLcdScrn;
    }
}
