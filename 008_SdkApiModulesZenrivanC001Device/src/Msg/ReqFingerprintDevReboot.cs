/*
 * Restarts the fingerprint device. It is identified by command type and tag alone, with no
 * payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 重启设备
    /// </summary>
    public class ReqFingerprintDevReboot : ReqBase
    {
        /// <summary>
        /// 重启设备
        /// </summary>
        public ReqFingerprintDevReboot()
        {
            CmdType = eCmdType.Fingerprint;
            CmdTag = (byte)eCmdTag.FingerprintDevReboot;
        }
    }
}
