using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 二维码功能
/// </summary>
public enum eQRCode
{
    /// <summary>
    /// 上报二维码数据
    /// </summary>
    [Description("上报二维码数据")]
    NotifyQRCodeData = 0x01
}
