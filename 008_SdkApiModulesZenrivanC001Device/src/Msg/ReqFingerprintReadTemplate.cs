/*
 * Reads the fingerprint template of one user. SendPacked sends a six-byte payload: the four-byte
 * user id and two zero bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取模板
    /// </summary>
    public class ReqFingerprintReadTemplate : ReqBase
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
        /// 读取模板
        /// </summary>
        public ReqFingerprintReadTemplate()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintReadTemplate;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            CmdData = new byte[6];
            // UserId is not padded here, so it must already decode to four or more bytes. For
            // example, "0000002A" gives 00 00 00 2A, and a shorter string makes the copy throw.
            byte[] user = DataConverts.HexStr_To_Bytes(this.UserId);
            Array.Copy(user, 0, CmdData, 0, 4);
            byte[] flag = new byte[2];
            // flag is a new, zero-filled array, so bytes 4–5 are always zero.
            Array.Copy(flag, 0, CmdData, 4, 2);
           
        }
    }
}
