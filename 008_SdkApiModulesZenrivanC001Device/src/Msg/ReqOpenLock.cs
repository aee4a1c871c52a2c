/*
 * Builds a parameterless Lock request tagged eLock.OpenLock; unlike ReqC02LockOpen it never adds a
 * lock-number byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 开锁请求。
    /// </summary>
    public class ReqOpenLock:ReqBase
    {
        /// <summary>
        /// 初始化开锁请求。
        /// </summary>
        public ReqOpenLock()
        {
            this.CmdType = eCmdType.Lock;
            this.CmdTag = (byte)eLock.OpenLock;
        }
    }
}
