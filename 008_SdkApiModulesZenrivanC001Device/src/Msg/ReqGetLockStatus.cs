/*
 * Builds a parameterless Lock request tagged eLock.NotifyStatus; with no SendPacked override it
 * adds no payload of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 查询下位机状态请求。
    /// </summary>
    public class ReqGetLockStatus: ReqBase
    {
        /// <summary>
        /// 初始化查询下位机状态请求。
        /// </summary>
        public ReqGetLockStatus()
        {
            this.CmdType = eCmdType.Lock;
            this.CmdTag = (byte)eLock.NotifyStatus;
        }
    }
}
