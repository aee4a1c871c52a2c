/*
 * Builds a parameterless Lock request tagged eLock.OpenAllLock; it has no SendPacked override, so
 * it adds no payload bytes of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 一键全开锁请求。
    /// <para>支持机型：C01</para>
    /// <para>注：通过指令只能开门一次，想要多次开门，需灯光感应开门。</para>
    /// </summary>
    public class ReqC02OpenAllLock : ReqBase
    {
        /// <summary>
        /// 初始化一键全开锁请求
        /// </summary>
        public ReqC02OpenAllLock()
        {
            this.CmdType = eCmdType.Lock;
            this.CmdTag = (byte)eLock.OpenAllLock;
        }

    }
}
