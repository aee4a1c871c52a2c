/*
 * Holds the infrared screen-off reply: an enable byte and an off-time byte. Only the request-based
 * constructor exists, so both stay 0 until assigned.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询红外息屏使能应答
    /// </summary>
    public class ResFunctionGetInfraredTime : ResBase
    {
        /// <summary>
        /// 使能
        /// </summary>
        public byte IsEnable { get; set; }
        /// <summary>
        /// 关闭时间
        /// </summary>
        public byte Time { get; set; }

        internal ResFunctionGetInfraredTime(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
