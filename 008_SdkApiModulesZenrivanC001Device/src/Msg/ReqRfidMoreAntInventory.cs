/*
 * Builds an RFID request tagged eRFID.MoreAntCheck from a read count, a set of antenna numbers and
 * an optional TID flag.
 */
using System;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// RFID全天线盘点请求。
    /// </summary>
    public class ReqRfidMoreAntInventory : ReqBase
    {
        /// <summary>
        /// 读取次数。
        /// </summary>
        public byte ReadTime { get; set; }
        /// <summary>
        /// 读取TID使能标记。 0-关闭TID读取功能； 1-打开TID读取功能；
        /// </summary>
        public bool IsReadTid { get; set; } = false;
        /// <summary>
        /// 盘点天线号(注意：传入的天线号必须为模块内实际的天线号，1，2，3，4)
        /// </summary>
        public byte[] AntNum { get; set; }

        /// <summary>
        /// 初始化RFID全天线盘点请求
        /// </summary>
        public ReqRfidMoreAntInventory()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.MoreAntCheck;
        }

        internal override void SendPacked()
        {
            // The buffer holds ReadTime and four antenna slots, plus a sixth byte when the TID
            // flag is on.
            this.CmdData = this.IsReadTid ? new byte[6] : new byte[5];
            this.CmdData[0] = this.ReadTime;
            // AntNum must be set before packing; fewer than four antennas leave the remaining
            // slots zero, so antennas 1 and 3 give 01 03 00 00.
            Array.Copy(this.AntNum, 0, this.CmdData, 1, this.AntNum.Length);
            if (this.IsReadTid)
                this.CmdData[5] = 1;
        }
    }
}
