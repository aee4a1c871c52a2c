/*
 * Builds the Authentication_3 step of the authentication exchange. Its fixed 16-byte payload is
 * taken from Token when SendPacked runs.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 认证回复
    /// </summary>
    internal class ReqAuthenticationToken : ReqBase
    {
        /// <summary>
        /// KEY1
        /// </summary>
        public byte[] KeyRt { get; set; }
        /// <summary>
        /// KEY2
        /// </summary>
        public byte[] KeyRr { get; set; }

        /// <summary>
        /// This is the only property SendPacked copies into the payload.
        /// </summary>
        public byte[] Token { get; set; }
        /// <summary>
        /// 设置密钥应答
        /// </summary>
        public ReqAuthenticationToken()
        {
            CmdType = eCmdType.Authentication;
            CmdTag = (byte)eCmdTag.Authentication_3;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Only the first 16 bytes of Token are copied. A null Token, or one shorter than 16
            // bytes, makes Array.Copy throw.
            CmdData = new byte[16];
            Array.Copy(this.Token, 0, this.CmdData, 0, 16);
        }
    }
}
