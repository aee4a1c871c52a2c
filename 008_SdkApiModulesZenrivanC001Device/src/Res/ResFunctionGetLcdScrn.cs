/*
 * Holds the LCD enable reply, which carries a single enable byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询LCD使能应答
    /// </summary>
    public class ResFunctionGetLcdScrn : ResBase
    {
        /// <summary>
        /// 使能
        /// </summary>
        public byte IsEnable { get; set; }

        internal ResFunctionGetLcdScrn(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// IsEnable is payload byte 0. When built from a request instead, it stays 0, which cannot
        /// be told apart from a device reporting 0.
        /// </summary>
        internal ResFunctionGetLcdScrn(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            IsEnable = CmdData[0];
        }
    }
}
