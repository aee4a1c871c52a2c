using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 485锁模块权限开锁 应答
    /// </summary>
    public class Res485LockModuleOpen : ResBase
    {
        /// <summary>
        /// 锁板模块号
        /// </summary>
        public byte ModuleNum { set; get; }

        /// <summary>
        /// 模块拥有锁数
        /// </summary>
        public byte LockCount { set; get; }

        /// <summary>
        /// 表示哪些锁开启
        /// </summary>
        public byte[] LockState { set; get; }

        /// <summary>
        /// Module number, lock count and state bitmap stay default here until set.
        /// </summary>
        internal Res485LockModuleOpen(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }
}
