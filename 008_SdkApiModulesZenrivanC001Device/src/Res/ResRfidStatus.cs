/*
 * Holds the inventory state reply. Inventorying defaults to false, meaning a single inventory, and
 * the constructor only forwards to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 高频设备盘点状态应答
    /// </summary>
    public class ResRfidStatus : ResBase
    {
        /// <summary>
        /// 是否为连续盘点， false:单次盘点， true:开始连续盘点
        /// </summary>
        public bool Inventorying { get; set; } = false;

        internal ResRfidStatus(ReqBase req, string ip)
        {
            NotifyAdditiveAttributeA(req, ip);
        }

    }
}
