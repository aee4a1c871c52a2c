/*
 * Calibrates an electronic scale. SendPacked packs the scale address, the calibration type and a
 * four-byte weight into a six-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 电子称校正
    /// </summary>
    public class ReqWeighCalibration : ReqBase
    {
        /// <summary>
        /// 称地址
        /// </summary>
        public byte ScaleAddr { get; set; }
        /// <summary>
        /// 校正类型
        /// </summary>
        public byte CalibrationType { get; set; }
        /// <summary>
        /// 校准值
        /// </summary>
        public int Weight { get; set; }

        /// <summary>
        /// 电子称校正
        /// </summary>
        public ReqWeighCalibration()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eCmdTag.Calibration;
           
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            int index = 0;
            CmdData = new byte[6];
            // The post-increment writes at the current slot and then moves on, so after these two
            // writes index is 2, where the weight starts.
            CmdData[index++] = this.ScaleAddr;
            CmdData[index++] = this.CalibrationType;
            byte[] bytes = Share.Comm.CustomConvert.DataConverts.Int_To_Bytes(this.Weight);
            // The four bytes from Int_To_Bytes fill bytes 2–5, in that helper's byte order. Weight
            // may be negative, since it is a signed int.
            Array.Copy(bytes, 0, this.CmdData, index, 4);

        }

    }
}
