using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取设备内模版的指令。
    /// </summary>
    public class ReqGetFingerTemple : ReqBase
    {

        /// <summary>
        ///  每条指（除获取模版)结束符顺序增加
        /// </summary>
        public byte Id { get; set; } = 0;
        /// <summary>
        /// 用户标识，不足6字节前补0
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 6个字节用户标识 + 默认0
        /// </summary>
        public ushort Fid { get; set; }
        /// <summary>
        /// 模板中数据块的数量
        /// </summary>
        public byte TemplateCount { get; set; }
        /// <summary>
        /// 产品应用这个数据块的数量使用16进制字符串来表示。 128位优化算法一般会返回 90， 512多媒体特征值：00 01 02 03 ….09
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// 产品应用这个数据块的数量使用byte数组来表示。 128位优化算法一般会返回 90， 512多媒体特征值：00 01 02 03 ….09
        /// </summary>
        public byte[] TemplateBytes { get; set; }

        /// <summary>
        /// 获取设备内模版的指令
        /// </summary>
        public ReqGetFingerTemple()
        {
            // Only UserId and Id are packed; the other properties are not sent.
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x10;
        }

        internal override void SendPacked()
        {
            // The layout is 6 user bytes followed by the Id byte.
            this.CmdData = new byte[7];
            // UserId is front-padded with zeros to 6 bytes, and extra bytes are dropped.
            byte[] t = DataConverts.HexStr_To_Bytes(UserId.PadLeft(12, '0'));
            Array.Copy(t, CmdData, 6);
            CmdData[6] = Id;
        }
    }
}
