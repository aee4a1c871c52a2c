/*
 * Configures the HF card reader with FunctionSet/SetHfCard.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetHf : ReqBase
{
    public byte IsEnable { get; set; }
    public byte HFDeviceType { get; set; }

    public ReqFunctionSetHf()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetHfCard;
    }

    internal override void SendPacked()
    {
        // Sends two bytes in order: IsEnable, then HFDeviceType.
        CmdData = [IsEnable, HFDeviceType];
    }
}
