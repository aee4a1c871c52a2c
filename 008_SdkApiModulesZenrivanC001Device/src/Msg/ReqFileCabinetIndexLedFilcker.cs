/*
 * Starts or stops the flashing of one index LED on a file-cabinet tier. SendPacked packs the tier,
 * the state and the LED index into six bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜索引灯闪烁指令
    /// </summary>
    public class ReqFileCabinetIndexLedFilcker :ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte TierAddr { get; set; }
        /// <summary>
        /// 参数
        ///  0：停止闪烁
        ///  1：开启闪烁
        /// </summary>
        public byte State { get; set; }
        /// <summary>
        /// 文件夹所在的LED序号
        /// </summary>
        public int LedIndex { get; set; }
        /// <summary>
        /// 设置文件柜索引灯闪烁
        /// </summary>
        public ReqFileCabinetIndexLedFilcker()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetIndexLedFilcker;
        }
             
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The layout is TierAddr at 0, State at 1, and the four LedIndex bytes at 2 to 5.
            CmdData = new byte[6];
            CmdData[0] = TierAddr;
            CmdData[1] = State;
            byte[] ledIndex = DataConverts.Int_To_Bytes(LedIndex);
            // Exactly four bytes are copied from Int_To_Bytes. Their order is whatever that helper
            // produces, and the device must read LedIndex the same way.
            Array.Copy(ledIndex, 0, CmdData, 2, 4);
        }
    }
}
