using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// LED灯指令
/// </summary>
public enum eLED
{
    /// <summary>
    /// 打开照明灯
    /// </summary>
    [Description("打开照明灯")]
    OpenLightLED = 0x01,

    /// <summary>
    /// 关闭照明灯
    /// </summary>
    [Description("关闭照明灯")]
    CloseLightLED = 0x02,

    /// <summary>
    /// 打开报警灯
    /// </summary>
    [Description("打开报警灯")]
    OpenAlarmLED = 0x03,

    /// <summary>
    /// 关闭报警灯
    /// </summary>
    [Description("关闭报警灯")]
    CloseALarmLED = 0x04,

    /// <summary>
    /// 设置照明灯工作模式
    /// </summary>
    [Description("设置照明灯工作模式")]
    SetLightLedMode = 0x05,

	/// <summary>
	/// 0x06 is not assigned, so the shelf light codes start at 0x07. The shelf light is switched by
	/// codes separate from the lighting LED.
	/// </summary>
	[Description("开启货架灯")]
	shelf_led_open = 0x07,

	[Description("关闭货架灯")]
	shelf_led_close = 0x08,
}
