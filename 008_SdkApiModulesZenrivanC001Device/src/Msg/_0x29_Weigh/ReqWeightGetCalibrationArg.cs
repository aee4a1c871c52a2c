using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg._0x29_Weigh
{
    /// <summary>
    /// 获取校准参数
    /// </summary>
    public class ReqWeightGetCalibrationArg : ReqBase
    {
        public byte ScaleAddr { get; set; }

        /// <summary>
        /// This class does not override SendPacked, so ScaleAddr is not packed here.
        /// </summary>
        public ReqWeightGetCalibrationArg()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = 0x11;
        }
    }
}
