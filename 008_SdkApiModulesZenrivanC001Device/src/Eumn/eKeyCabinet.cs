/*
 * Lists key-cabinet commands as consecutive codes 0x01 to 0x11, each with a Description label.
 * They cover tag reads, lock control, board configuration and status reporting.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 高频钥匙柜
/// </summary>
public enum eKeyCabinet
{
    /// <summary>
    /// 整柜读取钥匙标签
    /// </summary>
    [Description("整柜读取钥匙标签")]
    ReadAllTag = 0x01,
    [Description("按位置读取钥匙标签")]
    ReadSingleTag = 0x02,
    [Description("钥匙控制板开锁")]
    OpenKeyLock = 0x03,
    [Description("蓝色LED闪烁")]
    BuleLightFilcker = 0x04,
    [Description("重启钥匙控制板")]
    Reboot = 0x05,
    [Description("设置钥匙数量")]
    SetKeyCount = 0x06,
    [Description("查询钥匙数量")]
    GetKeyCount = 0x07,
    [Description("系统查询")]
    GetSystem = 0x08,
    [Description("通讯地址设置")]
    SetAddres = 0x09,
    [Description("地址显示")]
    ShowAddress = 0x0A,
    [Description("强制开锁")]
    ForcedUnlock = 0x0B,
    [Description("状态主动上报")]
    ActivelyReport = 0x0C,
    [Description("状态上报使能")]
    ReportEnable = 0x0D,
    [Description("上报类型")]
    ReportType = 0x0E,
    [Description("获取上报参数")]
    GetReportArg = 0x0F,
    /// <summary>
    /// SetAutoAddrs (0x10) and AutoOver (0x11) are labelled as setting automatic address polling
    /// and ending it.
    /// </summary>
    [Description("设置自动轮询地址")]
    SetAutoAddrs = 0x10,
    [Description("自动轮询结束")]
    AutoOver = 0x11,
}
