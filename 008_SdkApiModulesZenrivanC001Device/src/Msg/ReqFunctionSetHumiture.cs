/*
 * Configures humiture with FunctionSet/SetHumiture using one combined byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetHumiture : ReqBase
{
    public byte EnableDeviceType { get; set; } = 0x01;

    public ReqFunctionSetHumiture()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetHumiture;
    }

    internal override void SendPacked()
    {
        // With the default EnableDeviceType, the payload is the single byte 0x01.
        CmdData = [EnableDeviceType];
    }
}
