/*
 * Requests the transfer of the fingerprint template file. Only the command type and tag identify
 * it, and this class sets no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 下载模板文件
    /// </summary>
    public class ReqFingerprintDownloadTemplateFile : ReqBase
    {
        /// <summary>
        /// 下载模板文件
        /// </summary>
        public ReqFingerprintDownloadTemplateFile()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDownloadTemplateFile;
        }
    }
}
