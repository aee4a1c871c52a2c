using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// CK设备信息枚举
/// </summary>
public enum eDeviceMsg
{
    /// <summary>
    /// 查询mac信息
    /// </summary>
    [Description("查询mac信息")]
    GetMac = 0x01,

    /// <summary>
    /// 获取硬件版本
    /// </summary>
    [Description("获取硬件版本")]
    GetHardwareVersion = 0x02,

    /// <summary>
    /// 获取软件版本
    /// </summary>
    [Description("获取软件版本")]
    GetSoftwareVersion = 0x03,

    /// <summary>
    /// 获取build固件时间
    /// </summary>
    [Description("获取固件编译时间")]
    GetCompileTime = 0x04,

    /// <summary>
    /// 获取上电重启时间
    /// </summary>
    [Description("获取系统上电时间")]
    GetPowerOnTime = 0x05
}
