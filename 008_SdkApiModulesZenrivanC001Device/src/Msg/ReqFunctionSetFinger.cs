/*
 * Configures the finger module with FunctionSet/SetFinger.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetFinger : ReqBase
{
    public byte IsEnable { get; set; } = 0;
    public byte DeviceType { get; set; } = 1;

    public ReqFunctionSetFinger()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetFinger;
    }

    internal override void SendPacked()
    {
        // Sends IsEnable then DeviceType. With the defaults the payload is [0, 1].
        CmdData = [IsEnable, DeviceType];
    }
}
