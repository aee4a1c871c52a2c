using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 删除单个或删除所有用户的模板
    /// </summary>
    public class ReqFingerprintDeleteTemplate : ReqBase
    {
        /// <summary>
        /// 删除类型：
        ///2：删除指定用户的模板(此时ID为目标用户ID)
        ///3:删除所有用户的模板
        /// </summary>
        public byte DelType { get; set; } = 2;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 删除单个或删除所有用户的模板
        /// </summary>
        public ReqFingerprintDeleteTemplate()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDeleteTemplate;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Only types 2 and 3 are packed; any other value leaves CmdData as it was.
            switch (DelType)
            {
                case 2:
                    // Five bytes: the delete type, then the 4-byte user id.
                    CmdData = new byte[5];
                    CmdData[0] = this.DelType;
                    // UserId is a hex string, front-padded with zeros to 4 bytes; for example, "1"
                    // gives 00 00 00 01.
                    byte[] userId2 = SdkApi.Share.Comm.CustomConvert.DataConverts.HexStr_To_Bytes(this.UserId.PadLeft(8, '0'));
                    Array.Copy(userId2, 0, CmdData, 1, 4);
                    break;
                case 3:
                    // Deleting all templates sends only the type byte.
                    CmdData = new byte[1] { this.DelType };
                    break;
            }
        }
    }
}
