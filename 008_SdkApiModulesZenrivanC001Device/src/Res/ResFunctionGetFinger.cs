/*
 * Holds the fingerprint setting reply: an enable byte and a module type code.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询指纹应答
    /// </summary>
    public class ResFunctionGetFinger : ResBase
    {
        /// <summary>
        /// 指纹使能
        /// </summary>
        public byte IsEnable { get; set; }

        /// <summary>
        /// 0=敲想,1=佐科,2=JK,3=智游联动
        /// </summary>
        public byte DeviceType { get; set; }

        internal ResFunctionGetFinger(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        /// <summary>
        /// Reads the enable flag from payload byte 0 and the type code from byte 1, after the base
        /// call. The request-based constructor leaves both at 0.
        /// </summary>
        internal ResFunctionGetFinger(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            IsEnable = CmdData[0];
            DeviceType = CmdData[1];
        }
    }
}
