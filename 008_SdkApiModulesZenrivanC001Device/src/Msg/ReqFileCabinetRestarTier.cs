/*
 * Restarts the file-cabinet tier whose address is in Addr. The payload is that one address byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜重启指令
    /// </summary>
    public class ReqFileCabinetRestarTier : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 文件柜重启指令
        /// </summary>
        public ReqFileCabinetRestarTier()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetRestarTier;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The payload is one byte, so only one tier can be addressed per request.
            CmdData = new byte[1] { Addr };
        }
    }
}
