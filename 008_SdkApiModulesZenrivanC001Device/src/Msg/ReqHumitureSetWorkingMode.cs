/*
 * Sets the humiture working mode with Humiture/SetHumitureMode.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqHumitureSetWorkingMode : ReqBase
{
    private byte[] workMode;

    /// <summary>
    /// A write-only setter that stores the array. If it is never set, workMode stays null and that
    /// null becomes CmdData.
    /// </summary>
    public byte[] setWorkMode
    {
        set => workMode = value;
    }

    public ReqHumitureSetWorkingMode()
    {
        CmdType = eCmdType.Humiture;
        CmdTag = (byte)eHumiture.SetHumitureMode;
    }

    internal override void SendPacked()
    {
        CmdData = workMode;
    }
}
