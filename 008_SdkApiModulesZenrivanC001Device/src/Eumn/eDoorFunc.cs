using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 门禁功能
/// </summary>
public enum eDoorFunc
{
    /// <summary>
    /// 门禁使用
    /// </summary>
    [Description("功能使能")]
    FuncEnable = 0x01,

    /// <summary>
    /// 门禁参数信息
    /// </summary>
    [Description("门禁参数信息")]
    DoorMsg = 0x02,

    /// <summary>
    /// 开始/结束参数
    /// </summary>
    [Description("开始/结束参数")]
    StartStopArg = 0x03,

    /// <summary>
    /// 白名单自动添加
    /// </summary>
    [Description("白名单自动添加")]
    WhiteListAuto = 0x04,

    /// <summary>
    /// 报警次数
    /// </summary>
    [Description("报警次数")]
    AlarmCount = 0x05
}
