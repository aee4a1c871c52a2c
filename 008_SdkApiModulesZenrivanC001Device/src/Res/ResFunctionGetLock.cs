/*
 * Holds the lock setting reply: lock type, lock count, and a byte stored as IsEnableVice that its
 * own comment calls the secondary lock count.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询锁设置应答
    /// </summary>
    public class ResFunctionGetLock : ResBase
    {
        /// <summary>
        /// 锁类型
        /// </summary>
        public byte LockType { get; set; }

        /// <summary>
        /// 锁数量
        /// </summary>
        public byte LockCount { get; set; }

        /// <summary>
        /// 副锁数量
        /// </summary>
        public byte IsEnableVice { get; set; }
        internal ResFunctionGetLock(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// Reads three payload bytes in order after the base parses the frame: byte 0 is the type,
        /// byte 1 the count and byte 2 IsEnableVice. The request-based constructor leaves all three
        /// at 0.
        /// </summary>
        internal ResFunctionGetLock(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            LockType = CmdData[0];
            LockCount = CmdData[1];
            IsEnableVice = CmdData[2];
        }
    }
}
