/*
 * Starts fingerprint registration for one user. The user id is padded to eight hex digits and sent
 * as four bytes, followed by two zero bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 注册用户指纹
    /// </summary>
    public class ReqFingerprintRegister : ReqBase
    {
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 注册用户指纹
        /// </summary>
        public ReqFingerprintRegister()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintRegister;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            CmdData = new byte[6];
            //UserId不够补0
            while (UserId.Length < 8)
            {
                // This pads UserId with leading zeros; for example, "1A" becomes "0000001A". The
                // padded text is written back to the property, so it stays padded after the call.
                // A null UserId throws.
                UserId = "0" + UserId;
            }
            // Eight hex digits decode to the four bytes copied next. A longer id has only its
            // first four bytes sent.
            byte[] user = DataConverts.HexStr_To_Bytes(this.UserId);
            Array.Copy(user, 0, CmdData, 0, 4);
            byte[] flag = new byte[2];
            // The last two payload bytes come from a new array and are always zero.
            Array.Copy(flag, 0, CmdData, 4, 2);
        
        }
    }
}
