/*
 * Configures RFID with FunctionSet/SetRfid using a five-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetRfid : ReqBase
{
    public byte DeviceCount { get; set; } = 1;
    public byte AntCount { get; set; }

    /// <summary>
    /// ReportMode and IsRepetition are private, so callers cannot change them and they always pack
    /// as 2 and 0.
    /// </summary>
    private byte ReportMode { get; set; } = 2;

    private byte IsRepetition { get; set; } = 0;

    public byte IsEnableBeep { get; set; } = 0;

    public ReqFunctionSetRfid()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetRfid;
    }

    internal override void SendPacked()
    {
        // With the defaults and AntCount 4, the payload is [1, 4, 2, 0, 0].
        CmdData = [DeviceCount, AntCount, ReportMode, IsRepetition, IsEnableBeep];
    }
}
