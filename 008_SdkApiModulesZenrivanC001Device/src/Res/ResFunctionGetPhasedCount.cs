/*
 * Holds the phased-read query reply. Count is an int in seconds and stays 0, because the
 * constructor only forwards to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询分段读取的应答
    /// </summary>
    public class ResFunctionGetPhasedCount : ResBase
    {
        /// <summary>
        /// 分段读取时间单位：秒
        /// </summary>
        public int Count { get; set; }
        internal ResFunctionGetPhasedCount(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }
}
