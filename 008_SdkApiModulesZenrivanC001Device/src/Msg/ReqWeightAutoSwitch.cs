/*
 * Turns the power-on automatic stable-weight report on or off under the Weigh type and SwitchOnOff
 * tag. It sends OnOff as one byte, which is 0x00 unless set.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置开机自动称重稳定报告开关
    /// </summary>
    public class ReqWeightAutoSwitch : ReqBase
    {
        public byte OnOff { get; set; } = 0x00;

        public ReqWeightAutoSwitch()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.SwitchOnOff;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[] { OnOff };
        }
    }
}
