/*
 * Starts manual calibration of the scale at ScaleAddr against a reference Weight, under the Weigh
 * type and ManualCalibration tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg._0x29_Weigh
{
    /// <summary>
    /// 启动手动校准过程
    /// </summary>
    public class ReqWeighManualCalibration : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public int Weight {  get; set; }

        public ReqWeighManualCalibration()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.ManualCalibration;
        }

        internal override void SendPacked()
        {
            int offset = 0;
            // Uses five bytes: ScaleAddr, then the first 4 bytes that Int_To_Bytes returns for
            // Weight, so that result must hold at least 4 bytes.
            CmdData = new byte[5];
            CmdData[offset++] = ScaleAddr;
            byte[] weightByte = DataConverts.Int_To_Bytes(Weight);
            Array.Copy(weightByte, 0, CmdData, offset, 4);
        }
    }
}
