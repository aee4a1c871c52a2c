using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 删除单个指纹指令。
    /// </summary>
    public class ReqFingerDeleteSingle : ReqBase
    {
        private byte[] userId;
        /// <summary>
        /// 待删除的8为或12位指纹id。
        /// </summary>
        public string UserIDStr
        {
            set
            {
                // Pads on the left to 12 hex digits, giving 6 bytes; for example "1A2B" becomes
                // "000000001A2B". Longer input is not cut short.
                while (value.Length < 12)
                    value = "0" + value;
                // A null value fails at value.Length above, before the conversion is reached.
                userId = DataConverts.HexStr_To_Bytes(value);
            }
        }

        /// <summary>
        /// 初始化删除单个指纹指令。
        /// </summary>
        public ReqFingerDeleteSingle()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x06;
        }

        internal override void SendPacked()
        {
            // When no ID was set, a zeroed 6-byte ID is sent.
            if (this.userId != null)
                this.CmdData = userId;
            else
                this.CmdData = new byte[6];
        }
    }
}
