/*
 * Builds an HFCard request tagged eHFCard.WriteData whose payload is three setting bytes, a 6-byte
 * password and the block data, in that order.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 高频卡写入请求。
    /// </summary>
    public class ReqHf14443AWrite : ReqBase
    {
        /// <summary>
        /// 读写校验方式,目前只能是0 表示KeyA校验。
        /// </summary>
        public byte Verify { get; set; } = 0x00;
        /// <summary>
        /// 读写块的数量,目前只能为1。
        /// </summary>
        public byte BlockCount { get; set; } = 0x01;
        /// <summary>
        /// 读/写起始块。
        /// </summary>
        public byte OffsetAddr { get; set; } = 0x00;
        /// <summary>
        /// 块的密码。
        /// </summary>
        public byte[] Password { get; set; } = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// 多个连续的块中写入的16个字节的数据。
        /// </summary>
        public byte[] BlockData { get; set; }

        /// <summary>
        /// 初始化高频卡写入请求
        /// </summary>
        public ReqHf14443AWrite()
        {
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.WriteData;
        }

        internal override void SendPacked()
        {
            int srcPos = 0;
            // The 9 fixed bytes are Verify, BlockCount, OffsetAddr and the password, so a 16-byte
            // BlockData gives 25; BlockData must be set before packing.
            this.CmdData = new byte[9 + BlockData.Length];

            CmdData[srcPos++] = Verify;
            CmdData[srcPos++] = BlockCount;
            CmdData[srcPos++] = OffsetAddr;
            // Exactly 6 password bytes are copied; a shorter Password makes Array.Copy throw, and
            // extra bytes are left out.
            Array.Copy(Password, 0, CmdData, srcPos, 6);
            srcPos += 6;
            // Block data starts at offset 9, right after the password.
            Array.Copy(BlockData, 0, CmdData, srcPos, BlockData.Length);

        }
    }
}
