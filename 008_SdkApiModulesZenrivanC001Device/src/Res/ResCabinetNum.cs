/*
 * Carries a cabinet-number reply. The byte[] constructor lets the base parse the raw frame first,
 * then takes the first payload byte as NewAddress. The request-based constructor leaves NewAddress
 * at 0.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 设备柜号 应答
    /// </summary>
    public class ResCabinetNum : ResBase
    {
        public byte NewAddress { get; set; }

        internal ResCabinetNum(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }

        internal ResCabinetNum(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
            NewAddress = CmdData[0]; //实际柜号
        }
    }
}
