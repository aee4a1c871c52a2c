/*
 * Sets how many antennas a file-cabinet tier has. The tier address and the count are sent as two
 * bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜设置层天线数
    /// </summary>
    public class ReqFileCabinetSetTierAntCount :ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 层天线数量
        /// </summary>
        public byte AntCount { get; set; }
        /// <summary>
        /// 文件柜设置层天线数
        /// </summary>
        public ReqFileCabinetSetTierAntCount()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetSetTierAntCount;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The order is Addr, then AntCount. For example, tier 1 with 4 antennas gives 01 04.
            CmdData = new byte[2] { Addr, AntCount, };
        }
    }
}
