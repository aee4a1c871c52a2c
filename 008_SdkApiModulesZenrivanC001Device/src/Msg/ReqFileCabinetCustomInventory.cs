/*
 * Requests an inventory of one file-cabinet tier, with a caller-chosen set of antenna bytes
 * appended after the tier address.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    ///文件柜自定义盘点 
    /// </summary>
    public class ReqFileCabinetCustomInventory : ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte TierAddr { get; set; }
        /// <summary>
        /// 功率组合
        /// </summary>
        public byte[] Ant { get; set; }

        /// <summary>
        /// 执行一次盘点指令
        /// </summary>
        public ReqFileCabinetCustomInventory()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetCustomInventory;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The payload length is Ant.Length + 1. For example, Ant {1,0,1} on tier 4 gives 04 01
            // 00 01. An empty Ant sends only the address, and a null Ant throws.
            CmdData = new byte[Ant.Length + 1];
            CmdData[0] = TierAddr;
            Array.Copy(Ant, 0, CmdData, 1, Ant.Length);
        }
    }
}
