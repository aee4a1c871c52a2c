using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// eas功能指令
/// 公版无
/// </summary>
public enum eEasFunc
{
    /// <summary>
    /// eas使能设置
    /// </summary>
    [Description("eas使能设置")]
    EasEnableSet = 0x01,

    /// <summary>
    /// eas使能查询
    /// </summary>
    [Description("eas使能查询")]
    EasEnableGet = 0x02,

    /// <summary>
    /// eas参数设置
    /// </summary>
    [Description("eas参数设置")]
    EasArgSet = 0x03,

    /// <summary>
    /// eas参数查询
    /// </summary>
    [Description("eas参数查询")]
    EasArgGet = 0x04,

}
