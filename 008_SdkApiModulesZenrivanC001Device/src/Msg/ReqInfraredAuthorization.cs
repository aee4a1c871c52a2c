/*
 * Configures infrared authorization (InfraredMandate, tag 1).
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqInfraredAuthorization : ReqBase
{
    public byte IsEnable { get; set; } = 0;

    public byte[] KeepUpTime { get; set; } = [0x00, 0x0A];

    public ReqInfraredAuthorization()
    {
        CmdType = eCmdType.InfraredMandate;
        CmdTag = 1;
    }

    internal override void SendPacked()
    {
        // Sends IsEnable plus the first two KeepUpTime bytes. With the defaults the payload is [0,
        // 0x00, 0x0A], and KeepUpTime needs at least two bytes.
        CmdData = [IsEnable, KeepUpTime[0], KeepUpTime[1]];
    }
}
