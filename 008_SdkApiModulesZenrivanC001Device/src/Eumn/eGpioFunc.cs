/*
 * Codes 0x01 to 0x05 cover GPI status reports and queries, GPO output control and GPI action
 * configuration, each with a Description label.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
///  GPIO功能
/// </summary>
public enum eGpioFunc
{
    [Description("Gpi状态上报")]
    GpiStatus = 0x01, //Gpi状态上报

    [Description("Gpo输出控制")]
    GpoSet = 0x02, //Gpo输出控制

    [Description("Gpi动作配置")]
    GpiActionSet = 0x03, //Gpi动作配置

    [Description("Gpi动作配置查询")]
    GpiActionGet = 0x04, //Gpi动作配置查询

    [Description("Gpi状态查询")]
    GpiStatusGet = 0x05, //Gpi状态查询
}
