/*
 * Holds a 15693 block read reply as a UID string and a block data string. Both stay unset, because
 * the constructor only forwards to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 读取15693块 应答
    /// </summary>
    public class ResHf15693Block : ResBase
    {
        /// <summary>
        /// uid
        /// </summary>
        public string Uid { set; get; }

        public string BlockData { set; get; }

        internal ResHf15693Block(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
