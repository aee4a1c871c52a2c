/*
 * Holds the wake-signal capture setting reply, which carries one enable byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询唤醒信号采集应答
    /// </summary>
    public class ResFunctionGetSignalGpi : ResBase
    {
        /// <summary>
        /// 唤醒信号采集
        /// </summary>
        public byte IsEnable { get; set; }

        internal ResFunctionGetSignalGpi(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// IsEnable comes from payload byte 0 after the base call. The request-based constructor
        /// leaves it at 0.
        /// </summary>
        internal ResFunctionGetSignalGpi(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            IsEnable = CmdData[0];
        }
    }
}
