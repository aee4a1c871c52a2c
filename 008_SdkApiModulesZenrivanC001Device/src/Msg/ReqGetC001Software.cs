/*
 * Requests the software version with DeviceMsg/GetSoftwareVersion. Software is not packed into the
 * request.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqGetC001Software : ReqBase
{
    public string Software { get; set; }

    public ReqGetC001Software()
    {
        CmdType = eCmdType.DeviceMsg;
        CmdTag = (byte)eDeviceMsg.GetSoftwareVersion;
    }
}
