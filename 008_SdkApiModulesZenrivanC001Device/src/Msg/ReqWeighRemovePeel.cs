/*
 * Clears the container weight, or tare, on the scale at ScaleAddr under the Weigh type and
 * RemovePeel tag, and sends only that address byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 实时清除称台容器重量-去皮
    /// </summary>
    public class ReqWeighRemovePeel : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public ReqWeighRemovePeel()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.RemovePeel;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[] { ScaleAddr };
        }
    }
}
