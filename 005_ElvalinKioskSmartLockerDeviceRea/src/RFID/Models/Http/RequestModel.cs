using Newtonsoft.Json;
using System.Runtime.Serialization;


namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;

#region 参数

/// <summary>
/// Serialized as the EnumMember path strings, e.g. RfTxPowers as "rf/tx_powers", which the reader
/// uses as the parameter key. The explicit numbers keep each member's integer value stable if
/// members are reordered; the wire form depends only on the EnumMember string, so renaming a member
/// is harmless but changing its Value breaks requests.
/// </summary>
[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum RfidParameterName
{
    /// <summary>
    /// 群组 g、通道 c 的发射功率{ch[c].rf_power}，愿值{300}
    /// </summary>
    [EnumMember(Value = "rf/tx_powers")]
    RfTxPowers = 0,

    /// <summary>
    /// 射频区域
    /// </summary>
    [EnumMember(Value = "rf/region")]
    RfRegion = 1,

    /// <summary>
    /// 跳频表，ch[c].rf_hop_table
    /// </summary>
    [EnumMember(Value = "rf/hop_table")]
    RfHopTable = 2,

    /// <summary>
    /// 当前射频区域允许的最大发射功率{30dBm = 3W}
    /// </summary>
    [EnumMember(Value = "rf/max_tx_power")]
    RfMaxTxPower = 3,

    /// <summary>
    /// 当前射频区域允许的最小发射功率{5dBm}
    /// </summary>
    [EnumMember(Value = "rf/min_tx_power")]
    RfMinTxPower = 4,

    /// <summary>
    /// 会话模式(盘存规则),群组g，愿值default
    /// </summary>
    [EnumMember(Value = "protocol/gen2/session")]
    ProtocolGen2Session = 5,

    /// <summary>
    /// 写标签规则{[word_only]只写EPC区的第1个字}
    /// </summary>
    [EnumMember(Value = "protocol/gen2/write_mode")]
    ProtocolGen2WriteMode = 6,

    /// <summary>
    /// gen2 的 Q 参数，群组g，缺省=0。
    /// </summary>
    [EnumMember(Value = "protocol/gen2/q")]
    ProtocolGen2Q = 7,

    /// <summary>
    /// 每个标签是否分天线位置唯一，群组 g,缺省=true
    /// </summary>
    [EnumMember(Value = "tag_data/unique_by_antenna")]
    TagDataUniqueByAntenna = 8,

    /// <summary>
    /// 对读到的标签是否分bd 内容唯一，群组g,缺省=false
    /// </summary>
    [EnumMember(Value = "tag_data/unique_by_bank_data")]
    TagDataUniqueByBankData = 9,

    /// <summary>
    /// 标签列表记录下标签被读到的最高rssi。群组g,缺省=false
    /// </summary>
    [EnumMember(Value = "tag_data/record_highest_rssi")]
    TagDataRecordHighestRssi = 10,

    /// <summary>
    /// 读写器支持几个天线端口，群组g,缺省=1
    /// </summary>
    [EnumMember(Value = "reader/antenna_ports_number")]
    ReaderAntennaPortsNumber = 11,
    
    /// <summary>
    /// 实际连接的天线端口
    /// </summary>
    [EnumMember(Value = "reader/connected_antennas")]
    ReaderConnectedAntennas = 12,

    /// <summary>
    /// 读往PDA或手机，缺省群组1
    /// </summary>
    [EnumMember(Value = "reader/network_settings")]
    ReaderNetworkSettings = 13,

    /// <summary>
    /// 获取读写器的基本硬件信息
    /// </summary>
    [EnumMember(Value = "reader/hardware_info")]
    ReaderHardwareInfo = 14
}

/// <summary>
/// Written as "permanent_save" or "restore_default"; the explicit numbers only fix the integer
/// value, since StringEnumConverter always sends the string form.
/// </summary>
[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum SetConfigurationType
{
    /// <summary>
    /// 参数同时保存到硬件设备和 EEPROM。
    /// 下次重启后，保存到 EEPROM 里的参数被恢复并设置好
    /// </summary>
    [EnumMember(Value = "permanent_save")]
    PermanentSave = 0,

    /// <summary>
    /// EEPROM 里的参数恢复成出厂设定
    /// </summary>
    [EnumMember(Value = "restore_default")]
    RestoreDefault = 1
}

#endregion
