/*
 * Reads the weight of the scale at ScaleAddr under the Weigh type and ReadWeight tag. The payload
 * is that single address byte, and Weight is a plain float property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 单称台读取重量
    /// </summary>
    public class ReqWeighRead : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public float Weight {  get; set; }

        public ReqWeighRead()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.ReadWeight;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[] { ScaleAddr };
        }
    }
}
