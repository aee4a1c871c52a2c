using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 维度锁枚举
/// </summary>
public enum eLock
{
    /// <summary>
    /// 开锁
    /// </summary>
    [Description("开锁")]
    OpenLock = 0x01,

    /// <summary>
    /// 状态反馈
    /// </summary>
    [Description("状态反馈")]
    NotifyStatus = 0x02,

    /// <summary>
    /// 手动关锁
    /// </summary>
    [Description("关锁")]
    CloseLock = 0x03,

    /// <summary>
    /// 锁一直开着
    /// </summary>
    [Description("锁一直开着")]
    LockKeepOpen = 0x04,

    /// <summary>
    /// 异常开锁
    /// </summary>
    [Description("异常开锁")]
    AbnormalLock = 0x05,

    /// <summary>
    /// 锁全开
    /// </summary>
    [Description("锁全开")]
    OpenAllLock = 0x06,

    /// <summary>
    /// 副门关门状态上报
    /// </summary>
    [Description("副门关门上报")]
    PairDoorCloseState = 0x0b,

    /// <summary>
    /// 副门打开状态上报
    /// </summary>
    [Description("副门开门上报")]
    PairDoorOpenState = 0x0c,
}
