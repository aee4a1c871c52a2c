/*
 * Turns a fingerprint verification frame into a FingerChildrenVerify. The request-based
 * constructor copies only base data and leaves NotifyVerifyResult null.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Info.Finger;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 指纹验证 应答
    /// </summary>
    public class ResFingerVerif : ResBase
    {
        public FingerChildrenVerify NotifyVerifyResult { get; internal set; }

        internal ResFingerVerif(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        /// <summary>
        /// Payload bytes 0 to 5 become the user ID as a hex string, byte 6 the finger ID and byte 7
        /// the verify result. The payload must therefore hold at least 8 bytes.
        /// </summary>
        internal ResFingerVerif(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            //"999 303030303030 06 00"
            NotifyVerifyResult = new FingerChildrenVerify
            {
                UserIDStr = DataConverts.Bytes2HexStr(DataConverts.ReadBytes(CmdData, 0, 6)),
                FingerID = CmdData[6],
                VerifyResult = CmdData[7],
            };

        }
    }
}
