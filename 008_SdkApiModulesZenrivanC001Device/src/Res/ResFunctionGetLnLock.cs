using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 	查询电磁锁应答
    /// </summary>
    public class ResFunctionGetLnLock : ResBase
    {
        /// <summary>
        /// 电磁锁使能位 0 为失能 1 为电插锁使能 2 为磁吸力检测锁使能
        /// </summary>
        public byte Enable { get; set; }
        /// <summary>
        /// 锁数量
        /// </summary>
        public byte LockCount { get; set; }

        /// <summary>
        /// Enable mode and lock count are not parsed here and stay zero.
        /// </summary>
        internal ResFunctionGetLnLock(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
