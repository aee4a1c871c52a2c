using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 读取14443A块 应答
    /// </summary>
    public class ResHf14443ABlock : ResBase
    {
        /// <summary>
        /// uid
        /// </summary>
        public string Uid { set; get; }

        /// <summary>
        /// 数据
        /// </summary>
        public string BlockData { set; get; }

        /// <summary>
        /// Uid and BlockData stay null here; the caller fills them from the payload.
        /// </summary>
        internal ResHf14443ABlock(ReqBase req, string ip)
        {
            NotifyAdditiveAttributeA(req, ip);
        }
    }
}
