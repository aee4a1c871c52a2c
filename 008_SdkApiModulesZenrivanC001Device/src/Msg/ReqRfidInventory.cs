/*
 * Builds an RFID request tagged eRFID.StartReadTags from a read count and an optional TID flag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// RFID盘存请求
    /// </summary>
    public class ReqRfidInventory : ReqBase
    {
        /// <summary>
        /// 指定读取的次数。
        /// </summary>
        public byte ReadTimes { get; set; }
        /// <summary>
        /// 读取TID使能标记。 0-关闭TID读取功能； 1-打开TID读取功能；
        /// </summary>
        public bool IsReadTid { get; set; } = false;

        /// <summary>
        /// 初始化RFID盘存请求
        /// </summary>
        public ReqRfidInventory()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.StartReadTags;
        }

        internal override void SendPacked()
        {
            // Without TID the payload is ReadTimes alone; with TID a 1 is appended, so 5 reads
            // gives 05 01.
            this.CmdData = this.IsReadTid ? new byte[] { ReadTimes, 1 } : new byte[] { ReadTimes };
        }
    }
}
