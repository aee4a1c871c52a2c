using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 高频卡读取请求。
    /// </summary>
    public class ReqHf15693Read : ReqBase
    {
        /// <summary>
        /// 指定读取块的数量。
        /// </summary>
        public byte Count { get; set; }

        /// <summary>
        /// 读取开始的块地址。
        /// </summary>
        public byte StartAddr { get; set; }

        /// <summary>
        /// 卡唯一ID。
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// 块数据。
        /// </summary>
        public string BlockData { get; set; }
        /// <summary>
        /// 初始化高频卡读取请求。
        /// </summary>
        public ReqHf15693Read()
        {
            // Only Count and StartAddr are sent; Uid and BlockData are not packed.
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.ISO15693Read;
        }

        internal override void SendPacked()
        {
            // Two bytes, count first and then the start address.
            this.CmdData = new byte[] { Count, StartAddr };

        }
    }
}
