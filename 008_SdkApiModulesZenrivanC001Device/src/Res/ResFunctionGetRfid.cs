/*
 * Holds the UHF settings reply: device count, maximum antennas, report mode, repetition setting
 * and beeper flag. ReportMode and IsRepetition have no access modifier, so they are private and
 * only this class can read them.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 查询UHF高频设置的数量应答
    /// </summary>
    public class ResFunctionGetRfid : ResBase
    {
        /// <summary>
        /// 设备数量
        /// </summary>
        public byte DeviceCount { get; set; }

        /// <summary>
        /// 最大天线数量
        /// </summary>
        public byte AntCount { get; set; }

        /// <summary>
        /// 0正常上报
        /// </summary>
        byte ReportMode { set; get; }

        /// <summary>
        /// 不去重
        /// </summary>
        byte IsRepetition { set; get; }

        /// <summary>
        /// 是否开启蝇鸣器
        /// </summary>
        public byte IsEnableBeep { get; set; }
        internal ResFunctionGetRfid(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
        /// <summary>
        /// Payload bytes 0 to 4 map in order to DeviceCount, AntCount, ReportMode, IsRepetition and
        /// IsEnableBeep. The frame must therefore carry at least five data bytes.
        /// </summary>
        internal ResFunctionGetRfid(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            DeviceCount = CmdData[0];
            AntCount = CmdData[1];
            ReportMode = CmdData[2];
            IsRepetition = CmdData[3];
            IsEnableBeep = CmdData[4];
        }
    }
}
