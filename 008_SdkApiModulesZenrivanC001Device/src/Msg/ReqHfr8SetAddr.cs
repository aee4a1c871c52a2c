/*
 * Sets a module's address under the Hfr8Module type and SetAddr tag. SendPacked sends NewAddr as
 * the single payload byte, and the payload holds no current address.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置模块地址
    /// </summary>
    public class ReqHfr8SetAddr : ReqBase
    {
        /// <summary>
        /// 要设置的新地址
        /// </summary>
        public byte NewAddr { get; set; }

        public ReqHfr8SetAddr()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.SetAddr;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[1];
            CmdData[0] = NewAddr;
        }
    }
}
