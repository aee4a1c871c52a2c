/*
 * Holds an auto card-search reply. The card ID and the user data are each kept as bytes along with
 * a matching hex string.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

//IDNum 卡号,UserData 用户数据
namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 自动寻卡 应答
    /// </summary>
    public class ResHFCard : ResBase
    {
        private byte[] iDNumByte;
        /// <summary>
        /// IDNum卡ID
        /// </summary>
        public byte[] IDNumByte
        {
            // Setting the bytes recomputes IDNumStr through Bytes2HexStr, so the two stay in step.
            // Assigning IDNumStr directly does not change the bytes.
            set
            {
                iDNumByte = value;
                IDNumStr = DataConverts.Bytes2HexStr(value);
            }

            get => iDNumByte;
        }

        public string IDNumStr { set; get; }

        private byte[] userDataByte;
        /// <summary>
        /// 卡用户数据
        /// </summary>
        public byte[] UserDataByte
        {
            // Works the same way as IDNumByte: every assignment refreshes UserDataStr from the new
            // bytes.
            set
            {
                userDataByte = value;
                UserDataStr = DataConverts.Bytes2HexStr(value);
            }
            get => userDataByte;
        }

        public string UserDataStr { set; get; }

        internal ResHFCard(ReqBase req, string ip)
        {
            NotifyAdditiveAttributeA(req, ip);
        }
    }
}
