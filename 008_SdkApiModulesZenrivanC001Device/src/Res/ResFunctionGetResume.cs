using SdkApi.Modules.Zenrivan.C001.Device.Msg;
namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询简历筛选使能应答
    /// </summary>
    public class ResFunctionGetResume : ResBase
    {
        /// <summary>
        /// 使能 0关闭 1开启
        /// </summary>
        public byte IsEnable { get; set; }

        /// <summary>
        /// 去重 0关闭 1开启
        /// </summary>
        public byte IsRepetition { get; set; }

        /// <summary>
        /// Enable and de-duplicate flags stay zero until set.
        /// </summary>
        internal ResFunctionGetResume(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
