/*
 * Switches the green light of a file-cabinet tier on or off, sending the tier address and the
 * on/off byte as a two-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    public class ReqFileCabinetEnableGreen : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 参数
        /// <para>0：关闭</para>
        /// <para>1:开启</para>
        /// </summary>
        public byte Status { get; set; }
        /// <summary>
        /// 文件柜使能绿灯指令
        /// </summary>
        public ReqFileCabinetEnableGreen()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetEnableGreen;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The order is fixed as Addr, then Status. For example, tier 3 switched on gives 03
            // 01.
            this.CmdData = new byte[2] { this.Addr, this.Status };
        }
    }
}
