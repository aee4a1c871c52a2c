using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 通讯地址指令枚举
/// </summary>
public enum eAddress
{
    /// <summary>
    /// CK 设备柜号
    /// </summary>
    [Description("CK 设备柜号")]
    setAddress = 0x01
}
