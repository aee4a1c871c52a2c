/*
 * Sends one numbered packet of a fingerprint template file upload. Each packet holds a four-byte
 * packet index, a two-byte content length and then the content bytes. The caller sets Index,
 * InfoLen and FileInfo for each packet before it is packed.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 上传模板文件
    /// </summary>
    public class ReqFingerprintUploadTemplateFile : ReqBase
    {
        /// <summary>
        /// 文件索引
        /// <para>0:第一包</para>
        /// <para>1:第二包</para>
        /// <para>n:第n+1包</para>
        /// </summary>
        public uint Index { get; set; }
        /// <summary>
        /// 文件内容长度
        /// </summary>
        public ushort InfoLen { get; set; }
        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] FileInfo { get; set; }
        /// <summary>
        /// 上传模板文件
        /// </summary>
        public ReqFingerprintUploadTemplateFile()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintUploadTemplateFile;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            int myIndex = 0;
            // The payload is 6 + InfoLen bytes. For example, InfoLen 200 gives 206 bytes: index at
            // 0–3, length at 4–5, content from 6.
            CmdData = new byte[6 + this.InfoLen];
            // Four bytes of the uint Index are copied from Int_To_Bytes, in the order that helper
            // produces.
            byte[] dataIndex = DataConverts.Int_To_Bytes(this.Index);
            Array.Copy(dataIndex, 0, CmdData, myIndex, 4);
            myIndex += 4;
            byte[] lenght = DataConverts.Ushort2Bytes(this.InfoLen);
            Array.Copy(lenght, 0, CmdData, myIndex, 2);
            myIndex += 2;
            // When InfoLen is 0, only the six header bytes are sent and FileInfo is not read, so
            // it may be null.
            if (this.InfoLen > 0)
            {
               
                // FileInfo must hold at least InfoLen bytes. Anything beyond InfoLen is not sent.
                Array.Copy(this.FileInfo, 0, CmdData, myIndex, this.InfoLen);
            }
        }
    }
}
