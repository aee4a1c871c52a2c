/*
 * Holds the dial-up setting reply, which carries a single mode byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询拨号设置应答
    /// </summary>
    public class ResFunctionGetDialup : ResBase
    {
        /// <summary>
        /// MODE=0 主机,=1 副机
        /// </summary>
        public byte DeviceMode { get; set; }

        internal ResFunctionGetDialup(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// Takes DeviceMode from payload byte 0 after the base parses the frame. The request-based
        /// constructor leaves it at 0.
        /// </summary>
        internal ResFunctionGetDialup(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
            DeviceMode = CmdData[0];
        }
    }
}
