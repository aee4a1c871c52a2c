/*
 * Requests the MAC with DeviceMsg/GetMac. Mac is not packed into the request.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqGetC001Mac : ReqBase
{
    public string Mac { get; set; }

    public ReqGetC001Mac()
    {
        CmdType = eCmdType.DeviceMsg;
        CmdTag = (byte)eDeviceMsg.GetMac;
    }
}
