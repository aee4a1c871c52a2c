/*
 * Confirms a calibration weight point under the Weigh type and SetCalibrationPoint tag. Point goes
 * out as the single payload byte, and the payload holds no scale address.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg._0x29_Weigh
{
    /// <summary>
    /// 确认重量点 （ 0 / 1 / 2 / 3）
    /// </summary>
    public class ReqWeighSetCalibrationPoint : ReqBase
    {
        public byte Point {  get; set; }
        public ReqWeighSetCalibrationPoint()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.SetCalibrationPoint;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[1] { Point };
        }
    }
}
