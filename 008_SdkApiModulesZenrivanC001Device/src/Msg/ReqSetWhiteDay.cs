/*
 * Sets the white-list day value. The payload is that single byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置白标天数
    /// </summary>
    public class ReqSetWhiteDay : ReqBase
    {
        /// <summary>
        /// 0-255
        /// <para>0 表示不限制</para>
        /// </summary>
        public byte WhiteDay { get; set; }
        /// <summary>
        /// 白标天数
        /// </summary>
        public ReqSetWhiteDay()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListDaySet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Being a byte, WhiteDay already keeps the value in the 0–255 range the device
            // expects, so no check is needed.
            CmdData = new byte[1] { this.WhiteDay };
        }
    }
}
