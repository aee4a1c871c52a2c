/*
 * Lists UHF RFID inventory commands and reports, each with a Description label; the declaration
 * order does not follow numeric order.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 超高频
/// </summary>
public enum eRFID
{
    /// <summary>
    /// 通知盘点数据
    /// </summary>
    [Description("盘点数据上报")]
    NotifyReadData = 0x01,

    /// <summary>
    /// 启动盘点
    /// </summary>
    [Description("启动盘点")]
    StartReadTags = 0x02,

    /// <summary>
    /// 结束盘点
    /// </summary>
    [Description("结束盘点")]
    StopReadTags = 0x03,

    /// <summary>
    /// 读取标签
    /// </summary>
    [Description("获取所有标签")]
    GetAllTags = 0x08,

    /// <summary>
    /// 清空标签缓存
    /// </summary>
    [Description("清空标签缓存")]
    ClearTempTags = 0x09,
    [Description("根据天线号盘点")]
    e_Ant_check = 0x0A,
    [Description("改写Epc")]
    WriteEpc = 0x0B,
    /// <summary>
    /// RealEpc is 0x12 although it is declared between 0x0B and 0x0D. No member takes 0x0C, 0x0F,
    /// 0x10 or 0x13.
    /// </summary>
    [Description("实时标签")]
    RealEpc = 0x12,
    [Description("读卡结束通知")]
    EndRead = 0x0D,
    [Description("多天线盘点")]
    MoreAntCheck = 0x0E,
    [Description("正在盘点")]
    Inventorying = 0x11,
    [Description("综合盘点")]
    IntegratedInventory = 0x14,
    [Description("亮灯标签读取")]
    MoreLedInventory = 0x15,
    [Description("亮灯标签停止")]
    MoreLenStop = 0x16,
    [Description("断点续传标签数量上报")]
    ResumeCountReport = 0x17,
    [Description("断点续传标签数量查询")]
    ResumeTagCountGet = 0x18,
    [Description("启动断点续传标签获取")]
    ResumeTagGet = 0x19,
    /// <summary>
    /// Values are hexadecimal, so ResumeTagReport at 0x20 is 32 and follows ResumeTagGet at 0x19,
    /// which is 25; 0x1A to 0x1F are unused.
    /// </summary>
    [Description("断点续传标签获上报")]
    ResumeTagReport = 0x20,
    [Description("断点续传标签上报结束")]
    ResumeTagReportOver = 0x21,
    [Description("清除断点续传标签")]
    ResumeTagClean = 0x22,
}
