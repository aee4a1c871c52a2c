/*
 * Lists the parameter-query codes. Most share both their name stem and their numeric value with
 * eFunctionSet, for example GetRfid and SetRfid at 0x01, so a setting and its query use the same
 * number.
 */
using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 功能参数获取
    /// </summary>
    public enum eFunctionGet
    {
        [Description("获取RFID参数")]
        GetRfid = 0x01,
        [Description("获取温湿度模块类型")]
        GetHumiture = 0x02,
        [Description("获取是否支持LCD显示屏")]
        GetLcdScrn = 0x03,
        [Description("获取是否级联Rs485")]
        GetRs485 = 0x04,
        [Description("获取锁控功能")]
        GetLock = 0x05,
        [Description("获取指静脉功能使能")]
        GetFinger = 0x06,
        [Description("是否启动语音功能")]
        GetVoice = 0x07,
        [Description("信号输入检测")]
        GetSignalGpi = 0x08,
        [Description("拨码功能")]
        GetDialup = 0x09,
        [Description("获取高频卡模块")]
        GetHfCard = 0x0A,
        [Description("恢复出厂获取")]
        GetReGet = 0x0B,
        [Description("获取UHF基础功能")]
        GetUhfBasic = 0x0C,
        [Description("获取UHF功率")]
        GetUhfPower = 0x0D,
        [Description("获取UHF基带参数")]
        GetUhfBaseband = 0x0E,
        [Description("获取UHF频段")]
        GetUhfFrequency = 0x0F,
        /// <summary>
        /// GetBasebandVersion (0x10) has no same-valued member in eFunctionSet, which jumps from
        /// 0x0F to 0x11.
        /// </summary>
        [Description("获取基带版本")]
        GetBasebandVersion=0x10,
        [Description("获取设备时间")]
        GetDevTime = 0x11,
        [Description("获取盘点结束蜂鸣")]
        GetInventoryBeep = 0x12,
        [Description("获取蜂鸣器控制")]
        GetBeepControl = 0x13,
        [Description("UHF灵敏度过滤")]
        GetFiltration = 0x14,
        /// <summary>
        /// From LnLockCount (0x15) onward, members drop the Get prefix and carry the same names and
        /// values as in eFunctionSet.
        /// </summary>
        [Description("Ln可用锁数量")]
        LnLockCount = 0x15,
        [Description("红外延时时间")]
        InfraredTime=0x16,
        /// <summary>
        /// Values jump from InfraredTime at 0x16 to UhfAgreement at 0x21; eFunctionSet's 0x17, 0x19
        /// and 0x24 have no query here.
        /// </summary>
        [Description("UHF 协议切换")]
        UhfAgreement = 0x21,
        [Description("时区")]
        Timezone = 0x22,
        [Description("LN15 锁数量")]
        LN15 = 0x23,
        [Description("断点续传")]
        Resume = 0x25,
        [Description("相控阵读取次数")]
        PhasedCount = 0x26
    }
}
