/*
 * Sets one scale parameter under the Weigh type and SetSysCfg tag, and names the scale by
 * ScaleAddr and the parameter by ArgType.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置称台参数
    /// </summary>
    public class ReqWeighSetSysCfg : ReqBase
    {
        public byte ScaleAddr { get; set; }
        public byte ArgType { get; set; }
        public byte[] ArgData { get; set; }

        public ReqWeighSetSysCfg()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.SetSysCfg;
        }

        internal override void SendPacked()
        {
            int offset = 0;
            // Uses a fixed six-byte payload: ScaleAddr, ArgType, then the first 4 bytes of
            // ArgData. ArgData must hold at least 4 bytes, and any bytes after the fourth are
            // dropped.
            CmdData = new byte[6];
            CmdData[offset++] = ScaleAddr;
            CmdData[offset++] = ArgType;
            Array.Copy(ArgData, 0, CmdData, offset, 4);
        }
    }
}
