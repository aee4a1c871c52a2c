/*
 * Builds an HFCard request tagged eHFCard.ISO15693Write from a block count, a start address and
 * block data given as a hex string.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 高频卡写入请求
    /// </summary>
    public class ReqHf15693Write : ReqBase
    {
        /// <summary>
        /// 指定写入块的数量。
        /// </summary>
        public byte Count { get; set; }

        /// <summary>
        /// 写入开始的块地址。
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
        /// 初始化高频卡写入请求。
        /// </summary>
        public ReqHf15693Write()
        {
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.ISO15693Write;
        }

        internal override void SendPacked()
        {
            // BlockData is turned into bytes by DataConverts, so it must be set before packing.
            byte[] data = DataConverts.HexStr_To_Bytes(BlockData);
            // Two header bytes, Count then StartAddr, precede the data, so four data bytes give a
            // 6-byte payload.
            this.CmdData = new byte[data.Length + 2];
            int srcPos = 0;
            // Count is packed as given and is not compared with the number of data bytes.
            CmdData[srcPos++] = Count;
            CmdData[srcPos++] = StartAddr;
            Array.Copy(data, 0, CmdData, srcPos, data.Length);
        }
    }
}
