/*
 * Holds the high-frequency setting reply. It is built either from a request and IP or from a raw
 * frame.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 	查询高频应答
    /// </summary>
    public class ResFunctionGetHf : ResBase
    {
        /// <summary>
        /// IsEnable   高频使能
        /// </summary>
        public byte IsEnable { get; set; }

        /// <summary>
        /// DeviceType 0=E001
        /// 		   1=FF001
        /// 		   2=TB001
        /// 		   3=0F系列
        /// </summary>
        public byte DeviceType { get; set; }
        internal ResFunctionGetHf(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        /// <summary>
        /// Payload byte 0 is the enable flag and byte 1 is the reader type code. Both are copied as
        /// raw bytes without range checks, so a code outside 0 to 3 is kept as is.
        /// </summary>
        internal ResFunctionGetHf(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            IsEnable = CmdData[0];
            DeviceType = CmdData[1];

        }

    }
}
