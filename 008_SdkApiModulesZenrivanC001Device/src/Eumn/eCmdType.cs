using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{

    /// <summary>
    /// 指令类型
    /// </summary>
    public enum eCmdType
    {
        /// <summary>
        /// 锁
        /// </summary>
        [Description("锁")]
        Lock = 0x01,
        /// <summary>
        /// 灯
        /// </summary>
        [Description("灯")]
        LED = 0x02,
        /// <summary>
        /// 指静脉
        /// </summary>
        [Description("指静脉")]
        Finger = 0x03,
        /// <summary>
        /// 高频卡
        /// </summary>
        [Description("高频卡")]
        HFCard = 0x04,
        /// <summary>
        /// 二维码
        /// </summary>
        [Description("二维码")]
        QRCode = 0x05,
        /// <summary>
        /// 超高频
        /// </summary>
        [Description("超高频")]
        RFID = 0x06,
        /// <summary>
        /// 故障报警数据
        /// </summary>
        [Description("故障报警数据")]
        Warnning = 0x07,
        /// <summary>
        /// 心跳
        /// </summary>
        [Description("心跳")]
        HartBeat = 0x08,
        /// <summary>
        /// 设备上线
        /// </summary>
        [Description("设备上线")]
        Online = 0x09,
        /// <summary>
        /// 温湿度
        /// </summary>
        [Description("温湿度")]
        Humiture = 0x0a,
        /// <summary>
        /// 地址设置
        /// </summary>
        [Description("设置柜号")]
        Address = 0x0b,
        /// <summary>
        /// 语音播报
        /// </summary>
        [Description("语音播报")]
        Audio = 0x0c,
        /// <summary>
        /// CK-C001 级联锁控板
        /// </summary>
        [Description("级联锁控板")]
        Rs485Lock = 0x0d,
        /// <summary>
        /// CK-C001 级联灯板
        /// </summary>
        [Description("级联LED灯")]
        Rs485Light = 0x0e,
        /// <summary>
        /// CK-C001 级联消毒灯板
        /// </summary>
        [Description("级联消毒灯")]
        Rs485Sterilamp = 0x0F,
        /// <summary>
        /// Each value is the command-type byte sent to the device, so a number must never be
        /// changed or reused; the Description text only serves display and logging.
        /// </summary>
        [Description("钱箱蓝牙")]
        CashboxBluetooth = 0x10,
        [Description("信号输入")]
        SignalGpi = 0x11,
        [Description("红外授权")]
        InfraredMandate = 0x12,
        /// <summary>
        /// CK-C001 设备信息
        /// </summary>
        [Description("CK-C001 设备信息")]
        DeviceMsg = 0x13,
        /// <summary>
        /// CK-C001 重启
        /// </summary>
        [Description("重启")]
        Restart = 0x14,
        /// <summary>
        /// CK-C001 升级
        /// </summary>
        [Description("升级")]
        Upgrade = 0x15,
        /// <summary>
        /// FunctionSet and FunctionGet map to eFunctionSet and eFunctionGet, where most sub-codes
        /// match, so a setting and its query usually share one number.
        /// </summary>
        [Description("功能参数设置")]
        FunctionSet = 0x16,
        [Description("功能参数获取")]
        FunctionGet = 0x17,
        [Description("日志文件")]
        LogFile = 0x18,
        [Description("设备状态")]
        DeviceStatus = 0x19,
        /// <summary>
        /// CK-C001 白名单
        /// </summary>
        [Description("白名单")]
        WhiteList = 0x20,
        /// <summary>
        /// Numbering jumps from 0x19 to 0x20; 0x1A to 0x1F are not assigned in this enum.
        /// </summary>
        [Description("GPIO功能")]
        GpioFunc = 0x21,
        [Description("EAS功能")]
        EasFunc = 0x22,
        [Description("门禁功能设置")]
        DoorFuncSet = 0x23,
        [Description("档案柜")]
        FileCabinet = 0x24,
        [Description("鉴权")]
        Authentication = 0x25,
        /// <summary>
        /// The door set and get codes are not adjacent: set is 0x23, get is 0x26.
        /// </summary>
        [Description("门禁功能获取")]
        DoorFuncGet = 0x26,
        [Description("高频钥匙柜")]
        KeyCabinet = 0x27,
        /// <summary>
        /// The uppercase 0X prefix is the same hex literal as 0x.
        /// </summary>
        [Description("指纹")]
        Fingerprint = 0X28,
        [Description("称重")]
        Weigh = 0X29,
        [Description("透传")]
        Penetrate = 0X2A,
        [Description("Hfr8刷卡器")]
        Hfr8Module = 0x2B,
        [Description("RGB灯")]
        RGBlight = 0x2C,
        [Description("恢复通信")]
        RestoreCommunication = 0x2D,//恢复通信

    }
}
