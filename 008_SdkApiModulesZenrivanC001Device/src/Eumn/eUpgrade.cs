using System.ComponentModel;

namespace SdkApi.Modules.Zenrivan.C001.Device.Eumn
{
    /// <summary>
    /// 升级
    /// </summary>
    internal enum eUpgrade
    {
        /// <summary>
        /// 升级App固件
        /// </summary>
        [Description("C001 App")]
        UpgradeApp = 0x01,
        /// <summary>
        /// 升级基带
        /// </summary>
        [Description("基带升级")]
        UpgradeBasic = 0x02,
        /// <summary>
        /// 升级指静脉
        /// </summary>
        [Description("指静脉升级")]
        UpgradeFinger = 0x03,
        /// <summary>
        /// 升级高频读写头
        /// </summary>
        [Description("高频卡升级")]
        UpgradeHfCard = 0x04
    }
}
