/*
 * Turns the GPI signal on or off with FunctionSet/SetSignalGpi.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetSignalGpi : ReqBase
{
    public byte IsEnable { get; set; }

    public ReqFunctionSetSignalGpi()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetSignalGpi;
    }

    internal override void SendPacked()
    {
        // The payload is the single IsEnable byte, sent as given.
        CmdData = [IsEnable];
    }
}
