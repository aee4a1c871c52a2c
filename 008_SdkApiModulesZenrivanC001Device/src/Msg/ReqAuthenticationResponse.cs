/*
 * Builds the Authentication_1 step of the authentication exchange, whose payload is the first four
 * bytes of KeyRt.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 认证回复
    /// </summary>
    internal class ReqAuthenticationResponse : ReqBase
    {
        /// <summary>
        /// KEY1
        /// </summary>
        public byte[] KeyRt { get; set; }
        /// <summary>
        /// 设置密钥应答
        /// </summary>
        public ReqAuthenticationResponse()
        {
            CmdType = eCmdType.Authentication;
            CmdTag = (byte)eCmdTag.Authentication_1;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // KeyRt must hold at least four bytes, or Array.Copy throws. Any bytes after the
            // fourth are not sent.
            CmdData = new byte[4];
            Array.Copy(KeyRt, 0, CmdData, 0, 4);
        }
    }
}
