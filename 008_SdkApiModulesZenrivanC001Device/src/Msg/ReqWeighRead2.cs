/*
 * Requests stable weights under the Weigh type and ReadWeight2 tag. The payload is the single
 * ScaleAddr byte, and Weight is a plain float property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取所有稳重重量
    /// </summary>
    public class ReqWeighRead2 : ReqBase
    {
        public byte ScaleAddr { get; set; }

        public float Weight {  get; set; }

        public ReqWeighRead2()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.ReadWeight2;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[] { ScaleAddr };
        }
    }
}
