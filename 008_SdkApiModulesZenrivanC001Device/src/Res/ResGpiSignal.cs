/*
 * Holds a wake-signal report: an ID, a status byte and a raw group array. All three stay unset,
 * because the constructor only forwards the request and IP to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 唤醒信号采集回应
    /// </summary>
    public class ResGpiSignal : ResBase
    {
        public byte GpiId { get; set; }

        public byte GpiStatus { get; set; }

        public byte[] GpiGroup { get; set; }

        internal ResGpiSignal(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
