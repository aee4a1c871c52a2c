using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 高频枚举
/// </summary>
public enum eHFCard
{
    /// <summary>
    /// Id卡号上报
    /// </summary>
    [Description("上报ID号")]
    NotifyIdCardNum = 0x01,

    /// <summary>
    /// 用户区数据上报
    /// </summary>
    [Description("上报用户区数据")]
    NotifyUserData = 0x02,

    /// <summary>
    /// 读取用户区数据
    /// </summary>
    [Description("读取用户区数据")]
    ReadUserData = 0x03,

    /// <summary>
    /// 设置工作模式
    /// </summary>
    [Description("配置读取模式")]
    SetReadMode = 0x04,

    /// <summary>
    /// 获取ID号
    /// </summary>
    [Description("获取ID号")]
    GetIdCardNum = 0x05,
    /// <summary>
    /// 写入数据
    /// </summary>
    [Description("写入数据")]
    WriteData = 0x06,

    /// <summary>
    /// 上报Uid和序号
    /// </summary>
    [Description("上报Uid和序号")]
    UidAndIndexReport = 0x07,

    /// <summary>
    /// 15693读数据块命令
    /// </summary>
    [Description("15693读块数据")]
    ISO15693Read = 0x08,

    /// <summary>
    /// 15693写数据块命令
    /// </summary>
    [Description("15693写块数据")]
    ISO15693Write = 0x09,

    /// <summary>
    /// 模块版本
    /// </summary>
    [Description("模块版本")]
    ModuleVersion = 0x0A,

    /// <summary>
    /// 蜂鸣器使能
    /// </summary>
    [Description("蜂鸣器使能")]
    BeepEnable = 0x0B,

    /// <summary>
    /// Rs485读取上报
    /// </summary>
    [Description("Rs485读取上报")]
    Rs485Report = 0x0C
}
