/*
 * Requests the transfer of the fingerprint user-information file. It has no payload, only its
 * command type and tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 下载用户信息文件
    /// </summary>
    public class ReqFingerprintDownloadUserInfoFile : ReqBase
    {
        /// <summary>
        /// 下载用户信息文件
        /// </summary>
        public ReqFingerprintDownloadUserInfoFile()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDownloadUserInfoFile;
        }
    }
}
