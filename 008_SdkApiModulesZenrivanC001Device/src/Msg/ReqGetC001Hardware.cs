/*
 * Requests the hardware version with DeviceMsg/GetHardwareVersion. Hardware is not packed into the
 * request.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqGetC001Hardware : ReqBase
{
    public string Hardware { get; set; }

    public ReqGetC001Hardware()
    {
        CmdType = eCmdType.DeviceMsg;
        CmdTag = (byte)eDeviceMsg.GetHardwareVersion;
    }
}
