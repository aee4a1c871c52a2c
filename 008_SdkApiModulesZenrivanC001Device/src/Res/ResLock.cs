/*
 * Holds an unlock reply as two raw bytes, which only the raw-frame constructor fills.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 开锁应答
    /// </summary>
    public class ResLock : ResBase
    {
        /// <summary>
        /// 开锁结果
        /// </summary>
        public byte ElectLock { get; set; }

        public byte StuckLock { get; set; }

        internal ResLock(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }

        internal ResLock(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
            // When CmdData is null, the ?. and ?? operators give 0 for each field instead of
            // throwing.
            ElectLock = CmdData?[0] ?? 0;//实际开锁结果

            StuckLock = CmdData?[1] ?? 0;//遮挡数据，被忽略，设备目前默认都是0
        }
    }
}
