/*
 * Restores factory settings on the file-cabinet tier named by Addr, sending that address as a
 * one-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜恢复出厂设置
    /// </summary>
    public class ReqFileCabinetReset : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 文件柜恢复出厂设置
        /// </summary>
        public ReqFileCabinetReset()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetReset;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The single payload byte is the tier address. Nothing else is sent.
            CmdData = new byte[1] { Addr };
        }
    }
}
