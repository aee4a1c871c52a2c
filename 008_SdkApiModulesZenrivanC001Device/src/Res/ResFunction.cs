/*
 * Groups four UHF module replies. The base-band, frequency and power set replies share one layout
 * and are parsed the same way from a raw frame: payload byte 0 is the module's device ID and byte
 * 1 is the result code. The filter and threshold query reply has only the request-based
 * constructor, so IsEnable and Threshold stay unset.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// uhf高频模块mac设置应答
    /// </summary>
    public class ResFunctionSetUhfBaseBand : ResBase
    {
        public byte UhfDeviceId { get; set; }

        /// <summary>
        /// ResMsg keeps the raw result byte. No meaning is mapped to it here.
        /// </summary>
        public byte ResMsg { get; set; }

        internal ResFunctionSetUhfBaseBand(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        /// <summary>
        /// The base parses the raw frame before these reads. A payload shorter than two bytes makes
        /// the indexing throw.
        /// </summary>
        internal ResFunctionSetUhfBaseBand(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            UhfDeviceId = CmdData[0];
            ResMsg = CmdData[1];
        }
    }

    /// <summary>
    /// uhf高频模块频率设置应答
    /// </summary>
    public class ResFunctionSetUhfFrequency : ResBase
    {
        public byte UhfDeviceId { get; set; }

        public byte ResMsg { get; set; }
        internal ResFunctionSetUhfFrequency(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResFunctionSetUhfFrequency(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            UhfDeviceId = CmdData[0];
            ResMsg = CmdData[1];
        }
    }

    /// <summary>
    /// uhf高频模块功率设置应答
    /// </summary>
    public class ResFunctionSetUhfPower : ResBase
    {
        public byte UhfDeviceId { get; set; }

        public byte ResMsg { get; set; }
        internal ResFunctionSetUhfPower(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResFunctionSetUhfPower(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            UhfDeviceId = CmdData[0];
            ResMsg = CmdData[1];
        }
    }


    /// <summary>
    /// 查询uhf高频模块滤波开关,查询uhf高频模块门限值开关
    /// </summary>
    public class ResGetFiltration : ResBase
    {
        /// <summary>
        /// 设备状态
        /// </summary>
        public byte IsEnable { get; set; }
        /// <summary>
        /// 门限值
        /// </summary>
        public byte[] Threshold { get; set; }

        /// <summary>
        /// Only the base fields are filled, so IsEnable is 0 and Threshold is null.
        /// </summary>
        internal ResGetFiltration(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
