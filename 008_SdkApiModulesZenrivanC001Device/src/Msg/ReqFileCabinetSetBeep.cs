/*
 * Turns the file-cabinet buzzer on or off. The caller's Status byte becomes the one-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜设置蜂鸣指令
    /// </summary>
    public class ReqFileCabinetSetBeep : ReqBase
    {
        /// <summary>
        /// 命令参数
        /// <para>0：关闭</para>
        /// <para>1：开启</para>
        /// </summary>
        public byte Status { get; set; }
        /// <summary>
        /// 文件柜设置蜂鸣状态
        /// </summary>
        public ReqFileCabinetSetBeep()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetSetBeep;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Status is sent unchecked, so values other than 0 and 1 go to the device as they are.
            CmdData = new byte[1] { Status };
        }
    }
}
