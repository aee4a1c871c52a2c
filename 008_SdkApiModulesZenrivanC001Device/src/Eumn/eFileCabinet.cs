/*
 * Names the file-cabinet and tier-board operations as numeric codes starting at 0x01, each with a
 * Description attribute holding its Chinese label.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 档案柜枚举
/// </summary>
public enum eFileCabinet
{
    /// <summary>
    /// 整柜盘点
    /// </summary>
    [Description("整柜盘点")]
    AllInventory = 0x01,

    /// <summary>
    /// 按位置自定义盘点
    /// </summary>
    [Description("按位置自定义盘点")]
    CustomInventory = 0x02,
    [Description("盘点结束")]
    InventoryEnd = 0x03,
    [Description("层板忙碌")]
    TierBusy = 0x04,
    [Description("层板状态获取")]
    TierStatusGet = 0x05,
    [Description("Led闪烁")]
    LedFilcker = 0x06,
    [Description("设置层通讯地址")]
    SetTierAddr = 0x07,
    [Description("设置层天线数量")]
    SetTierAntCount = 0x08,
    [Description("重启层板")]
    RestartTier = 0x09,
    [Description("显示层板地址")]
    ShowTierAddr = 0x0a,
    [Description("设置层数量")]
    SetTierCount = 0x0b,
    [Description("获取层数量")]
    GetTierCount = 0x0c,
    [Description("复位")]
    Reset = 0x0d,
    [Description("获取系统配置")]
    GetSystemCfg = 0x0e,
    [Description("设置蜂鸣器")]
    SetBeep = 0x0f,
    [Description("使能绿灯")]
    EnableGreen = 0x10,
    [Description("主动上报")]
    InitiativeReport =0x11,
    /// <summary>
    /// IndexLedFilcker (0x12) is a separate code from LedFilcker (0x06); its label says it switches
    /// the board LED by index.
    /// </summary>
    [Description("按序号开关Led闪烁")]
    IndexLedFilcker = 0x12,//按序号开关层板Led
    [Description("设置是否开启开柜上报")]
    SetInitiative = 0x13,//设置是否开启开柜上报
    [Description("多色灯控制")]
    MoreLedControl = 0x14,//多色灯控制
    /// <summary>
    /// The codes are not contiguous: MoreLedControl is 0x14 and CustomLedControl is 0x16, so no
    /// member has 0x15 and casting 0x15 to this enum gives an unnamed value.
    /// </summary>
    [Description("自定义颜色控制")]
    CustomLedControl = 0x16,//自定义颜色控制
}
