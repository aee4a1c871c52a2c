/*
 * Cancels a fingerprint registration in progress. The request carries only its command type and
 * tag, with no payload of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 取消注册
    /// </summary>
    public class ReqFingerprintCancel : ReqBase
    {
        /// <summary>
        /// 取消注册
        /// </summary>
        public ReqFingerprintCancel()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintCancel;
        }
    }
}
