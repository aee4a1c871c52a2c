/*
 * Sets humiture thresholds with Humiture/SetThresholdValue.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqHumitureSetThresholdValue : ReqBase
{
    public byte[] ThresholdValue { get; set; }

    public ReqHumitureSetThresholdValue()
    {
        CmdType = eCmdType.Humiture;
        CmdTag = (byte)eHumiture.SetThresholdValue;
    }

    internal override void SendPacked()
    {
        // Assigns the caller's array itself rather than a copy, so its length is the payload
        // length.
        CmdData = ThresholdValue;
    }
}
