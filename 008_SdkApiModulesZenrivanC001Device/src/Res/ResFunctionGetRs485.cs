/*
 * Holds the cascade setting reply: an enable byte and the number of cascaded cabinets.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询柜子级联开关数量
    /// </summary>
    public class ResFunctionGetRs485 : ResBase
    {
        /// <summary>
        /// 使能开关 false 表示关闭（退出级联）true 表示开启级联（进入级联）
        /// </summary>
        public byte IsEnable { get; set; }

        /// <summary>
        /// 锁数量即级联柜数量(区分色灯)
        /// </summary>
        public byte LockCount { get; set; }

        internal ResFunctionGetRs485(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// Payload byte 0 goes to IsEnable as a raw byte, not a bool, and byte 1 goes to LockCount.
        /// When built from a request, both stay 0.
        /// </summary>
        internal ResFunctionGetRs485(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            IsEnable = CmdData[0];
            LockCount = CmdData[1];
        }
    }
}
