using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 温湿度枚举
/// </summary>
public enum eHumiture
{
    /// <summary>
    /// 温湿度上报
    /// </summary>
    [Description("温湿度上报")]
    NotifyHumiture = 0x01,
    /// <summary>
    /// 启动风机
    /// </summary>
    [Description("启动风机")]
    StartTheFan = 0x02,
    /// <summary>
    /// 设置工作模式
    /// </summary>
    [Description("设置工作模式")]
    SetHumitureMode = 0x03,
    /// <summary>
    /// 设置阈值
    /// </summary>
    [Description("设置阈值")]
    SetThresholdValue = 0x04
}
