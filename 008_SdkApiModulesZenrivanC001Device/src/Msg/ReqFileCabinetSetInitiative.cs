/*
 * Turns on or off whether file-cabinet tiers report their data by themselves. ReportState is sent
 * as the one payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜层上报数据状态
    /// </summary>
    public class ReqFileCabinetSetInitiative : ReqBase
    {
        /// <summary>
        /// 命令参数
        /// <para>0：关闭</para>
        /// <para>1：开启</para>
        /// </summary>
        public byte ReportState { get; set; }
        /// <summary>
        /// 文件柜设置层上报数据状态
        /// </summary>
        public ReqFileCabinetSetInitiative()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetSetInitiative;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // ReportState is passed through without any range check.
            CmdData = new byte[1] { ReportState };
        }
    }
}
