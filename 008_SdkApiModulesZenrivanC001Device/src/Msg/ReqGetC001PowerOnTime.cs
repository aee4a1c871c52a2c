/*
 * Requests the power-on time with DeviceMsg/GetPowerOnTime.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

/// <summary>
/// 上电时间
/// </summary>
public class ReqGetC001PowerOnTime : ReqBase
{
    /// <summary>
    /// This is a plain string, and SendPacked is not overridden, so it never enters the request
    /// payload.
    /// </summary>
    public string PowerOnTime { get; set; }

    public ReqGetC001PowerOnTime()
    {
        CmdType = eCmdType.DeviceMsg;
        CmdTag = (byte)eDeviceMsg.GetPowerOnTime;
    }
}
