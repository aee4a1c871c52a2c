/*
 * Marks the end of a resume filter tag report. It has no fields and only forwards the request and
 * IP to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 上报标签结束
    /// </summary>
    public class ResResumeTagReportOver : ResBase
    {
        internal ResResumeTagReportOver(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
