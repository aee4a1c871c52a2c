/*
 * Builds an LED request tagged eLED.SetLightLedMode with one byte taken from LightIsAutoSwitch.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置显示器灯工作模式
    /// </summary>
    public class ReqLedLightWorkMode : ReqBase
    {
        /// <summary>
        /// 是否自动开关
        /// </summary>
        public bool LightIsAutoSwitch { get; set; }


        /// <summary>
        /// 初始化开灯请求。
        /// </summary>
        public ReqLedLightWorkMode()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = (byte)eLED.SetLightLedMode;
        }

        internal override void SendPacked()
        {
            // True sends 0x00 and false, the default, sends 0x01; the array is rebuilt on each
            // call, so a changed flag is picked up.
            this.CmdData = new byte[] { LightIsAutoSwitch == true ? (byte)0x00 : (byte)0x01 };
        }
    }
}
