/*
 * Sets all lights on a scale with Weigh/AllLightSwitch.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqWeightAllLightSwitch : ReqBase
{
    public byte ScaleAddr { get; set; }
    public byte ColorR { get; set; }
    public byte ColorG { get; set; }
    public byte ColorB { get; set; }

    public ReqWeightAllLightSwitch()
    {
        CmdType = eCmdType.Weigh;
        CmdTag = (byte)eWeigh.AllLightSwitch;
    }

    internal override void SendPacked()
    {
        // Sends four bytes in order: scale address, then red, green and blue. For example, [3,
        // 255, 0, 0] sets scale 3 to red.
        CmdData = [ScaleAddr, ColorR, ColorG, ColorB];
    }
}
