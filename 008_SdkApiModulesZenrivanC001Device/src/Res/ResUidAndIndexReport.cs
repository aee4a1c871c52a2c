/*
 * Holds a high-frequency tag report with a type byte, a slot index and the UID string. The
 * constructor only forwards the request and IP, so all three stay unset.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 0F系列高频标签上报uid及槽位
    /// </summary>
    public class ResUidAndIndexReport : ResBase
    {

        public byte HfType { get; set; }

        public byte Index { get; set; }

        public string Uid { get; set; }

        internal ResUidAndIndexReport(ReqBase req, string ip)
        {
            NotifyAdditiveAttributeA(req, ip);
        }

    }
}
