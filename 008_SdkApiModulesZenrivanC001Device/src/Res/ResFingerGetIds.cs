/*
 * Holds a fingerprint ID list reply. FingerIdList starts as an empty FingerIds, so it is never
 * null even though the constructor only forwards to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Info.Finger;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取指纹ID列表 应答
    /// </summary>
    public class ResFingerGetIds : ResBase
    {
        public FingerIds FingerIdList { set; get; } = new FingerIds();

        internal ResFingerGetIds(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
