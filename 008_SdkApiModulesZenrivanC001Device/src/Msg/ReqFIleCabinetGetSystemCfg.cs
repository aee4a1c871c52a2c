/*
 * Asks a file-cabinet tier for its system configuration. The payload is the single address byte
 * set in Addr.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜获取系统配置指令
    /// </summary>
    public class ReqFIleCabinetGetSystemCfg : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 文件柜获取系统配置
        /// </summary>
        public ReqFIleCabinetGetSystemCfg()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetGetSystemCfg;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Addr is the whole payload. For example, tier 2 is sent as the single byte 02.
            CmdData = new byte[1] { Addr };
        }
    }
}
