/*
 * Represents an empty heartbeat reply. Both constructors only hand their input to the base, either
 * a request and IP or a raw frame.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 心跳 应答  空
    /// </summary>
    public class ResHeartBeat : ResBase
    {
        internal ResHeartBeat(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResHeartBeat(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
        }
    }
}
