using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 声音播报枚举
/// </summary>
public enum eAudio
{
    /// <summary>
    /// 启动接收音频
    /// </summary>
    [Description("启动接收音频")]
    Start = 0x01,

    /// <summary>
    /// 停止接收音频
    /// </summary>
    [Description("启动接收音频")]
    Stop = 0x02,

    /// <summary>
    /// 播放音频
    /// </summary>
    [Description("启动接收音频")]
    Play = 0x03
}
