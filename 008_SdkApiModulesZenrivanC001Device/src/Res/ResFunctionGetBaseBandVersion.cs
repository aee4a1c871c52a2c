/*
 * Holds a base-band version reply with a device ID and raw version bytes. Its constructor only
 * forwards the request and IP to the base, leaving both fields unset.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取基带版本应答
    /// </summary>
    public class ResFunctionGetBaseBandVersion : ResBase
    {
        public byte DeviceId { get; set; }

        public byte[] VersionMsg { get; set; }

        internal ResFunctionGetBaseBandVersion(ReqBase req, string ip)
        {
            NotifyAdditiveAttributeA(req, ip);
        }
    }
}
