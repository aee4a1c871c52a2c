/*
 * Builds an RFID request tagged eRFID.e_Ant_check from a read count, one antenna number and an
 * optional TID flag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// RFID指定天线盘点请求。
    /// </summary>
    public class ReqRfidAntInventory : ReqBase
    {
        /// <summary>
        /// 读取次数。
        /// </summary>
        public byte ReadTime { get; set; }

        /// <summary>
        /// 盘点天线号(注意：传入的天线号必须为模块内实际的天线号，1，2，3，4)
        /// </summary>
        public byte AntNum { get; set; }
        /// <summary>
        /// 读取TID使能标记。 0-关闭TID读取功能； 1-打开TID读取功能；
        /// </summary>
        public bool IsReadTid { get; set; } = false;

        /// <summary>
        /// 初始化RFID指定天线盘点请求。
        /// </summary>
        public ReqRfidAntInventory()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.e_Ant_check;
        }
        internal override void SendPacked()
        {
            // The payload is ReadTime then AntNum, plus a third byte of 1 only when IsReadTid is
            // true; for example, 3 reads on antenna 2 with TID gives 03 02 01.
            this.CmdData = this.IsReadTid ? new byte[] { this.ReadTime, this.AntNum, 1 } : new byte[] { this.ReadTime, this.AntNum };
        }
    }
}
