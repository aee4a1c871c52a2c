/*
 * Holds a lock state change report: whether the door was opened or closed, plus an int error code.
 * The constructor only forwards to the base, so both keep their defaults.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    public class ResLockInitiative : ResBase
    {
        /// <summary>
        /// 开锁或关锁
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// 开锁失败原因 0.成功,1.失败,2.门开关没有变化
        /// </summary>
        public int LockError { get; set; }

        internal ResLockInitiative(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }

    }
}
