/*
 * Tells the scale at ScaleAddr to take its current weight as zero, under the Weigh type and
 * MakeZero tag, and sends ScaleAddr as the only payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置称台当前重量为零点
    /// </summary>
    public class ReqWeighMackZero : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public ReqWeighMackZero()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.MakeZero;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[] { ScaleAddr };
        }
    }
}
