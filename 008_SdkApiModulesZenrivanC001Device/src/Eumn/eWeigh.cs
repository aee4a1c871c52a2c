/*
 * Lists weighing-module commands as consecutive codes 0x01 to 0x14, each labelled by a Description
 * attribute.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 称重
    /// </summary>
    public enum eWeigh
    {
        [Description("读取重量")]
        ReadWeight = 0x01,
        [Description("去皮")]
        RemovePeel = 0x02,
        [Description("归零")]
        MakeZero = 0x03,
        [Description("标定")]
        Calibration = 0x04,
        [Description("写系统参数")]
        SetSysCfg = 0x05,
        [Description("读系统参数")]
        GetSysCfg = 0x06,
        [Description("设置称重模块数量")]
        SetModuleCount = 0x07,
        [Description("获取称重模块数量")]
        GetModuleCount = 0x08,
        [Description("设置显示屏参数")]
        SetDisplayScreen = 0x09,
        [Description("主动上报称重参数")]
        ReportWeightArg = 0x0A,
        [Description("主动上报开关")]
        SwitchOnOff = 0x0B,
        [Description("标定未完成警告")]
        CalibrationWarring = 0x0C,
        [Description("屏幕参数")]
        ScreenArg = 0x0D,
        /// <summary>
        /// ReadWeight2 (0x0E) has the same Description text as ReadWeight (0x01), so only the
        /// numeric value or the member name tells them apart.
        /// </summary>
        [Description("读取重量")]
        ReadWeight2 = 0x0E,
        [Description("手动校准修正")]
        ManualCalibration = 0x0F,
        /// <summary>
        /// GetFloatWeight (0x10) is a third weight read, labelled as returning a floating-point
        /// weight.
        /// </summary>
        [Description("读取浮点型重量")]
        GetFloatWeight = 0x10,
        [Description("Json获取标定参数")]
        GetCalibration = 0x11,
        [Description("设置标定点数")]
        SetCalibrationPoint = 0x12,
        /// <summary>
        /// JsonLight (0x13) and GetCalibration (0x11) are the two members whose labels name Json.
        /// </summary>
        [Description("Json灯操作")]
        JsonLight = 0x13,
        [Description("灯全开/全关")]
        AllLightSwitch = 0x14,
    }
}
