using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 删除单个或全部用户
    /// </summary>
    public class ReqFingerprintDeleteUser : ReqBase
    {
        /// <summary>
        /// 删除类型：
        /// 1：删除指定用户Id(此时Id为目标用户ID)
        /// 2:删除所有用户            	
        /// </summary>
        public byte DelType { get; set; } = 1;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 删除单个或全部用户
        /// </summary>
        public ReqFingerprintDeleteUser()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDeleteUser;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Only types 1 and 2 are packed; any other value leaves CmdData as it was.
            switch (DelType)
            {
                case 1:
                    // Five bytes: the delete type, then the 4-byte user id.
                    CmdData = new byte[5];
                    CmdData[0] = this.DelType;
                    // UserId is hex, front-padded with zeros to 4 bytes as in the register request.
                    byte[] userId1 = SdkApi.Share.Comm.CustomConvert.DataConverts.HexStr_To_Bytes(this.UserId.PadLeft(8, '0'));
                    Array.Copy(userId1, 0, CmdData, 1, 4);
                    break;
                case 2:
                    // Deleting all users sends only the type byte.
                    CmdData = new byte[1] { this.DelType };
                    break;
            }
        }
    }
}
