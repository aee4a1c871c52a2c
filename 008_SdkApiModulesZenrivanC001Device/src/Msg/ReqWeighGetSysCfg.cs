/*
 * Asks one scale for its parameters under the Weigh type and GetSysCfg tag, and names the scale by
 * ScaleAddr and the parameter by ArgType.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取称台所有参数
    /// </summary>
    public class ReqWeighGetSysCfg : ReqBase
    {
        public byte ScaleAddr { get; set; }
        public byte ArgType { get; set; }
        public byte[] ArgData { get; set; }

        public ReqWeighGetSysCfg()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.GetSysCfg;
        }

        internal override void SendPacked()
        {
            int offset = 0;
            // Makes the payload exactly two bytes, ScaleAddr at offset 0 and then ArgType at
            // offset 1.
            CmdData = new byte[2];
            CmdData[offset++] = ScaleAddr;
            CmdData[offset++] = ArgType;
        }
    }
}
