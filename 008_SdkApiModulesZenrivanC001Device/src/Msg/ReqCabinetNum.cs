/*
 * Sets a new device address with Address/setAddress.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqCabinetNum : ReqBase
{
    public byte NewAddressNum { get; set; }

    public ReqCabinetNum()
    {
        CmdType = eCmdType.Address;
        CmdTag = (byte)eAddress.setAddress;
    }

    internal override void SendPacked()
    {
        // The payload is the single NewAddressNum byte, so addresses are limited to 0 to 255.
        CmdData = [NewAddressNum];
    }
}
