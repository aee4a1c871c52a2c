/*
 * Holds one tag reported by the resume filter as a ResumeTagModel. The tag stays unset, because
 * the constructor only forwards the request and IP to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 简历筛选器上报的标签信息
    /// </summary>
    public class ResResumeTagReport : ResBase
    {
        public ResumeTagModel ResumeTag { get; set; }
        internal ResResumeTagReport(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
