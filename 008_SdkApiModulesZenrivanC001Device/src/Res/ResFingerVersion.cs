/*
 * Holds a fingerprint module version reply. The constructor only forwards the request and IP, so
 * VersionMsg stays null.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取指纹模块版本 应答
    /// </summary>
    public class ResFingerVersion : ResBase
    {
        public byte[] VersionMsg { set; get; }

        internal ResFingerVersion(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
