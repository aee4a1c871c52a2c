/*
 * Holds a resume filter's total count report. Count stays 0, because the constructor only forwards
 * the request and IP.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 简历筛选器识别到的简历总数上报
    /// </summary>
    public class ResResumeCountReport : ResBase
    {
        public int Count { get; set; }
        internal ResResumeCountReport(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
