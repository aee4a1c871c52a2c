/*
 * Builds a Finger request with tag 0x07 whose single payload byte is AckCollectCount.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 采集后的第3帧应答通知数组请求。
    /// </summary>
    public class ReqGatherTemplatesACK : ReqBase
    {
        /// <summary>
        /// 确认采集模板的个数。
        /// </summary>
        public byte AckCollectCount { get; set; }

        /// <summary>
        /// 初始化采集后的第3帧应答通知数组请求。
        /// </summary>
        public ReqGatherTemplatesACK()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x07;
            // The one-byte buffer is made once here and reused, so each SendPacked call overwrites
            // byte 0 with the current count.
            this.CmdData = new byte[1];
        }

        internal override void SendPacked()
        {
            CmdData[0] = AckCollectCount;
        }
    }
}
