/*
 * Lists the parameter-setting codes. Where both enums define a member, each value matches
 * eFunctionGet, for example SetUhfPower and GetUhfPower at 0x0D.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 功能参数设置
    /// </summary>
    public enum eFunctionSet
    {
        [Description("设置RFID参数")]
        SetRfid = 0x01,
        [Description("设置温湿度模块类型")]
        SetHumiture = 0x02,
        [Description("设置是否支持LCD显示屏")]
        SetLcdScrn = 0x03,
        [Description("设置是否级联Rs485")]
        SetRs485 = 0x04,
        [Description("设置锁控功能")]
        SetLock = 0x05,
        [Description("设置指静脉功能使能")]
        SetFinger = 0x06,
        [Description("是否启动语音功能")]
        SetVoice = 0x07,
        [Description("信号输入检测")]
        SetSignalGpi = 0x08,
        [Description("拨码功能")]
        SetDialup = 0x09,
        [Description("设置高频卡模块")]
        SetHfCard = 0x0A,
        /// <summary>
        /// SetReset (0x0B) is labelled as factory reset, while the same value in eFunctionGet,
        /// GetReGet, is labelled as a factory-reset query.
        /// </summary>
        [Description("恢复出厂设置")]
        SetReset = 0x0B,
        [Description("设置UHF基础功能")]
        SetUhfBasic = 0x0C,
        [Description("设置UHF功率")]
        SetUhfPower = 0x0D,
        [Description("设置UHF基带参数")]
        SetUhfBaseband = 0x0E,
        [Description("设置UHF频段")]
        SetUhfFrequency = 0x0F,
        /// <summary>
        /// No member has 0x10: SetUhfFrequency is 0x0F and SetDevTime is 0x11. The value 0x10
        /// appears only in eFunctionGet, as GetBasebandVersion.
        /// </summary>
        [Description("设置设备时间")]
        SetDevTime = 0x11,
        [Description("设置盘点结束蜂鸣器")]
        SetInventoryBeep = 0x12,
        [Description("设置蜂鸣器控制")]
        SetBeepControl = 0x13,
        [Description("标签过滤")]
        SetFiltation = 0x14,
        [Description("Ln可用锁数量")]
        LnLockCount = 0x15,
        [Description("红外延时时间")]
        InfraredTime = 0x16,
        /// <summary>
        /// SnCode (0x17), AuthenticationKey (0x19) and Rs232Reserved (0x24) have no same-valued
        /// member in eFunctionGet.
        /// </summary>
        [Description("设置Sn码")]
        SnCode = 0x17,
        [Description("双向鉴权密钥")]
        AuthenticationKey = 0x19,
        [Description("UHF 协议切换")]
        UhfAgreement = 0x21,
        [Description("时区")]
        Timezone = 0x22,
        [Description("LN15 锁数量")]
        LN15 = 0x23,
        [Description("Rs232功能预留")]
        Rs232Reserved = 0x24,
        [Description("断点续传")]
        Resume = 0x25,
        [Description("相控阵读取次数")]
        PhasedCount = 0x26

    }
}
