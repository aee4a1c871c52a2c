using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 鉴权
/// </summary>
public enum eAuthentication
{
    /// <summary>
    /// 请求鉴权
    /// </summary>
    [Description("请求鉴权")]
    Request = 0x01,//请求鉴权

    /// <summary>
    /// 第一次Token
    /// </summary>
    [Description("第一次Token")]
    Token1 = 0x02,//第一次Token

    /// <summary>
    /// 第二次Token
    /// </summary>
    [Description("第二次Token")]
    Token2 = 0x03, //第二次Token
}
