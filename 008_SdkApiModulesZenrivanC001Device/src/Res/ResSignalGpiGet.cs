/*
 * Holds an on-demand wake-signal read as a raw GpiGroup array, which the constructor leaves null.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 主动获取唤醒信号采集 应答
    /// </summary>
    public class ResSignalGpiGet : ResBase
    {
        public byte[] GpiGroup { get; set; }

        internal ResSignalGpiGet(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
