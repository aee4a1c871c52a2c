/*
 * Sets the number of tiers the file cabinet has. TierCount is sent as the single payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜设置层数指令
    /// </summary>
    public class ReqFileCabinetSetTierCount : ReqBase
    {
        /// <summary>
        /// 命令参数
        /// </summary>
        public byte TierCount { get; set; }
        /// <summary>
        /// 文件柜设置层数指令
        /// </summary>
        public ReqFileCabinetSetTierCount()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetSetTierCount;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // Being a byte, TierCount limits the value to 0–255.
            CmdData = new byte[1] { TierCount };
        }
    }
}
