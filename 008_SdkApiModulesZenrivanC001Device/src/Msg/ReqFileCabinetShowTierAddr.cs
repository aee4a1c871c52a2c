/*
 * Asks a file-cabinet tier to display its address. The address in Addr is the one-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜显示层地址命令
    /// </summary>
    public class ReqFileCabinetShowTierAddr : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 文件柜显示层地址命令
        /// </summary>
        public ReqFileCabinetShowTierAddr()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetShowTierAddr;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Only Addr is sent, as one byte.
            CmdData = new byte[1] { Addr };
        }
    }
}
