using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 故障类型
/// </summary>
public enum eWarnning
{
    /// <summary>
    /// 指静脉通讯异常
    /// </summary>
    [Description("指静脉通讯异常")]
    Finger = 0x01,

    /// <summary>
    /// 高频卡通讯异常
    /// </summary>
    [Description("高频卡通讯异常")]
    HF = 0x02,

    /// <summary>
    /// 超高频通讯异常
    /// </summary>
    [Description("超高频通讯异常")]
    Rfid = 0x03,

    /// <summary>
    /// 温湿度通讯异常
    /// </summary>
    [Description("温湿度通讯异常")]
    Humiture = 0x04,

    /// <summary>
    /// 震动响应数据
    /// </summary>
    [Description("设备震动报警")]
    Shake = 0x05,
    /// <summary>
    /// 高频层板通讯异常
    /// </summary>
    [Description("高频层板通讯异常")]
    FileCabinet = 0x06,
    /// <summary>
    /// 称重异常
    /// </summary>
    [Description("称重异常")]
    Weigh = 0x08,
    /// <summary>
    /// Hfr8模块异常
    /// </summary>
    [Description("HFR8模块异常")]
    Hfr8=0x09

}
