/*
 * Configures the RS232 reserved function with FunctionSet/Rs232Reserved.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetRs232Reserved : ReqBase
{
    public byte IsEnable { get; set; }
    public byte FuncType { get; set; }

    public ReqFunctionSetRs232Reserved()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.Rs232Reserved;
    }

    internal override void SendPacked()
    {
        // Sends two bytes in order: IsEnable, then FuncType.
        CmdData = [IsEnable, FuncType];
    }
}
