/*
 * Builds an HFCard request tagged eHFCard.SetReadMode with a single mode byte taken from
 * IsAutoReadHF.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置RFID模块自动读取请求。
    /// </summary>
    public class ReqHfSetWorkingMode : ReqBase
    {
        /// <summary>
        /// 自动读标签模式：false不自动读卡，true自动读卡。
        /// </summary>
        public bool IsAutoReadHF { get; set; }
        /// <summary>
        /// 初始化设置RFID模块自动读取请求。
        /// </summary>
        public ReqHfSetWorkingMode()
        {
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.SetReadMode;
        }

        internal override void SendPacked()
        {
            // The mapping is true to 0 and false to 1, so with the default false the byte sent is
            // 1.
            this.CmdData = new byte[] { (byte)(this.IsAutoReadHF ? 0 : 1) };
        }
    }
}
