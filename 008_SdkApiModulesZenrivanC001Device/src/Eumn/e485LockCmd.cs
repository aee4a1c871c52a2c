/*
 * Numbers the lock commands and lock states from 1 to 6, and each value carries its Chinese
 * display text in a Description attribute.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    public enum e485LockCmd
    {
        [Description("开锁")]
        Unlock = 1,
        [Description("获取锁状态")]
        GetLockStaus = 2,
        [Description("关锁")]
        ShutLock = 3,
        [Description("锁一直未关")]
        LockKeepOpen = 4,
        [Description("异常开锁")]
        AbnormalUnlock = 5,
        [Description("开启所有锁")]
        OpenAllLock = 6,
    }
}
