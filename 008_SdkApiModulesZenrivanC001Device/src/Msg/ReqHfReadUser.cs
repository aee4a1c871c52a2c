using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取自定义块请求
    /// </summary>
    public class ReqHfReadUser : ReqBase
    {
        /// <summary>
        /// 块数据。
        /// </summary>
        public byte[] BlockData { get; set; }
        /// <summary>
        /// 读取校验方式：目前只能是0,表示keyA校验
        /// </summary>
        public byte Verify { get; set; } = 0x00;
        /// <summary>
        /// 读块的数量，目前只能为1
        /// </summary>
        public byte BlockCount { get; set; } = 0x01;
        /// <summary>
        /// 读块的密码
        /// </summary>
        public byte[] Password { get; set; } = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        /// <summary>
        /// 读的起始块 0x00～0x3E(62)
        /// <para>M0 CPU卡 （3，7，11，15 模块密码 g_sKEY0模块KEY B) 密码 0xFF 0xFF 0xFF 0xFF 0xFF 0xFF 块 0 标识块 块 1.2 用户空间 块 3 模块密码区 .......... 块 62 用户空间</para>
        /// <para>NTAG 216  NFC标签</para>
        /// </summary>
        public byte OffsetAddr { get; set; } = 0x00;

        /// <summary>
        /// 初始化读取用户块请求
        /// </summary>
        public ReqHfReadUser()
        {
            // BlockData is not packed; this read request sends only the 9-byte header.
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.ReadUserData;
        }
        internal override void SendPacked()
        {
            // The layout is Verify, BlockCount, OffsetAddr, then 6 password bytes at offset 3.
            this.CmdData = new byte[9];
            this.CmdData[0] = this.Verify;
            this.CmdData[1] = this.BlockCount;
            this.CmdData[2] = this.OffsetAddr;
            // Password must hold at least 6 bytes; only the first 6 are sent.
            Array.Copy(this.Password, 0, CmdData, 3, 6);
        }
    }
}
