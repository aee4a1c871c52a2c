/*
 * Formats the fingerprint device. It sends only the command type and tag, with no payload set in
 * this class.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 格式化设备
    /// </summary>
    public class ReqFingerprintDevFormat : ReqBase
    {
        /// <summary>
        /// 格式化设备
        /// </summary>
        public ReqFingerprintDevFormat()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDevFormat;
        }
    }
}
