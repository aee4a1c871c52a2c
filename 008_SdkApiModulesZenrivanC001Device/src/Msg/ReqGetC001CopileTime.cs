/*
 * Requests the device compile time with DeviceMsg/GetCompileTime.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

/// <summary>
/// 编译时间
/// </summary>
public class ReqGetC001CopileTime : ReqBase
{
    /// <summary>
    /// This string is not included in the payload, because SendPacked is not overridden.
    /// </summary>
    public string ComplieTime { get; set; }
    public ReqGetC001CopileTime()
    {
        CmdType = eCmdType.DeviceMsg;
        CmdTag = (byte)eDeviceMsg.GetCompileTime;
    }
}
