using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg._0x29_Weigh
{
    /// <summary>
    /// 获取校准参数
    /// </summary>
    public class ReqWeightGetCalibrationArg : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public ReqWeightGetCalibrationArg()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.GetCalibration;
        }

        internal override void SendPacked()
        {
            // The scale address tells the device which scale's calibration is asked for.
            CmdData = new byte[] { ScaleAddr };
        }
    }
}
