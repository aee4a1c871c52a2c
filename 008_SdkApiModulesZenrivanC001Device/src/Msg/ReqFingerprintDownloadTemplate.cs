/*
 * Sends one fingerprint template to the device for a given user. SendPacked lays out a fixed
 * eight-byte header followed by the template bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 下载模板
    /// </summary>
    public class ReqFingerprintDownloadTemplate : ReqBase
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 模板大小
        /// </summary>
        public ushort TemplateLen { get; set; }
        /// <summary>
        /// 模板
        /// </summary>
        public string Template { get; set; }
        /// <summary>
        /// 下载状态
        /// </summary>
        public byte DownloadState { get; set; }
        /// <summary>
        /// 下载模板
        /// </summary>
        public ReqFingerprintDownloadTemplate()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDownloadTemplate;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            int myIndex = 0;
            // The layout is user id at 0–3, two zero bytes at 4–5, TemplateLen at 6–7, and the
            // template from 8 on. For TemplateLen 512 the payload is 520 bytes.
            CmdData = new byte[8 + this.TemplateLen];
            // UserId is used as given, not padded, so it must decode to at least four bytes.
            byte[] userId = DataConverts.HexStr_To_Bytes(this.UserId);
            Array.Copy(userId, 0, CmdData, myIndex, 4);
            myIndex += 4;
            byte[] flags = new byte[2];
            // flags is a new, zero-filled array, so bytes 4 and 5 are always zero.
            Array.Copy(flags, 0, CmdData, myIndex, 2);
            myIndex += 2;
            byte[] tempLen = DataConverts.Ushort2Bytes(this.TemplateLen);
            Array.Copy(tempLen, 0, CmdData, myIndex, 2);
            myIndex += 2;
            byte[] tempData = DataConverts.HexStr_To_Bytes(this.Template);
            // TemplateLen, not the decoded length, sets how much is copied. Template must decode
            // to at least that many bytes, and any extra bytes are dropped.
            Array.Copy(tempData, 0, CmdData, myIndex, this.TemplateLen);
        }
    }
}
