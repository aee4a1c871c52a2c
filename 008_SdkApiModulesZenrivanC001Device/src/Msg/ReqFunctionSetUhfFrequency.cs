/*
 * Sets the UHF frequency with FunctionSet/SetUhfFrequency.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetUhfFrequency : ReqBase
{
    public byte DeviceID { get; set; }
    public byte Frequency { get; set; }

    public ReqFunctionSetUhfFrequency()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetUhfFrequency;
    }

    internal override void SendPacked()
    {
        // Sends two bytes: DeviceID first, then Frequency.
        CmdData = [DeviceID, Frequency];
    }
}
