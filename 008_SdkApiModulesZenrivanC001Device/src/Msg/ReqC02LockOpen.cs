/*
 * Builds a Lock request tagged eLock.OpenLock that carries one lock-number byte only when LockNum
 * is nonzero.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 开锁请求。
    /// <para>支持机型：C01</para>
    /// </summary>
    public class ReqC02LockOpen : ReqBase
    {
        /// <summary>
        /// 锁号：0x00为以太网版C01机型，0x01到0x0A为库位口号。
        /// </summary>
        public byte LockNum { get; set; } = 0x00;

        /// <summary>
        /// 初始化开锁请求。
        /// </summary>
        public ReqC02LockOpen()
        {
            this.CmdType = eCmdType.Lock;
            this.CmdTag = (byte)eLock.OpenLock;
        }

        internal override void SendPacked()
        {
            // LockNum 0x00 leaves CmdData unassigned here, while a value such as 0x03 is packed as
            // the single payload byte.
            if (LockNum != 0x00)
                this.CmdData = new byte[] { LockNum };
        }
    }
}
