/*
 * Holds the temperature and humidity setting reply, which carries one type byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 	查询温湿度应答
    /// </summary>
    public class ResFunctionGetHumiture : ResBase
    {
        /// <summary>
        /// 类型设置 是否使能？
        /// </summary>
        public byte DeviceType { get; set; }

        internal ResFunctionGetHumiture(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// DeviceType is payload byte 0. The request-based constructor leaves it at 0, which reads
        /// the same as a device reporting type 0.
        /// </summary>
        internal ResFunctionGetHumiture(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            DeviceType = CmdData[0];
        }
    }
}
