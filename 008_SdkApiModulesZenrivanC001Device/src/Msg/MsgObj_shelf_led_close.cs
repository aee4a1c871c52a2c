/*
 * Builds an LED request tagged eLED.shelf_led_close whose single payload byte is whatever was
 * written through the write-only set_led_num_2, or 0x00 if nothing was.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 档案柜灯关闭
    /// </summary>
    public class MsgObj_shelf_led_close : ReqBase
    {
        private byte led_num_2 = 0x00;

        /// <summary>
        /// 编号（0xFF 表示所有）
        /// </summary>
        public byte set_led_num_2
        {
            set { led_num_2 = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public MsgObj_shelf_led_close()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = (byte)eLED.shelf_led_close;
        }

        internal override void SendPacked()
        {
            // The byte is packed on every call, even when no number was set, so the payload is
            // always exactly one byte.
            this.CmdData = new byte[] { led_num_2 };
        }
    }
}
