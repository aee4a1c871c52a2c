namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn;

/// <summary>
/// 回复结果
/// </summary>
public enum eReturnResult
{
    /// <summary>
    /// 失败
    /// </summary>
    Failed = 0x00,

    /// <summary>
    /// 成功
    /// </summary>
    Succeed = 0x01,

    /// <summary>
    /// 没有指令
    /// </summary>
    NoSuchCMD = 0x02,

    /// <summary>
    /// CRC错误
    /// </summary>
    ErrorCRC = 0x03,

    /// <summary>
    /// magic 错误
    /// </summary>
    ErrorMagic = 0x04,

    /// <summary>
    /// 数据长度错误
    /// </summary>
    ErrorLen = 0x05,

    /// <summary>
    /// 柜号错误
    /// </summary>
    ErrorDevNum = 0x06,

    /// <summary>
    /// 空数据包错误
    /// </summary>
    ErrorNullData = 0x07,

    /// <summary>
    /// json错误
    /// </summary>
    ErrorJson = 0x08,

    /// <summary>
    /// 操作超时
    /// </summary>
    TimeOut = 0x09,

    /// <summary>
    /// 其他错误
    /// </summary>
    OthersError = 0x0a,

    /// <summary>
    /// 无回复
    /// </summary>
    NonResponse = 0xff,
}
