/*
 * Builds an LED request tagged eLED.shelf_led_open whose one payload byte is the number written
 * through the write-only set_led_num.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 档案柜灯打开
    /// </summary>
    public class ReqShelfLedOpen : ReqBase
    {
        private byte led_num = 0x00;

        /// <summary>
        /// 编号（0xFF 表示所有）
        /// </summary>
        public byte set_led_num
        {
            set { led_num = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReqShelfLedOpen()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = (byte)eLED.shelf_led_open;
        }

        internal override void SendPacked()
        {
            // The byte is packed on every call, so a number that was never set is packed as 0x00
            // rather than left out.
            this.CmdData = new byte[] { led_num };
        }
    }
}
