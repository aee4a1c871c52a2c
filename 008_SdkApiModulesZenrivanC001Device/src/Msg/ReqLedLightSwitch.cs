/*
 * Builds an LED request with no payload whose tag is chosen from LightStatus when it is packed.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 显示器灯开关
    /// </summary>
    public class ReqLedLightSwitch : ReqBase
    {
        /// <summary>
        /// 显示器灯开关
        /// </summary>
        public bool LightStatus { get; set; }


        /// <summary>
        /// 初始化显示器灯开关请求
        /// </summary>
        public ReqLedLightSwitch()
        {
            this.CmdType = eCmdType.LED;
        }

        internal override void SendPacked()
        {
            // The constructor leaves CmdTag alone; here true gives 0x01 and false, the default,
            // gives 0x02.
            CmdTag = (byte)(LightStatus == true ? 0x01 : 0x02);
        }
    }
}
