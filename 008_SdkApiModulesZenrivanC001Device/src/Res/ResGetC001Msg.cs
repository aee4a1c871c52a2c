using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取C001电源板软硬件版本 应答  控制板/始终板
    /// </summary>
    public class ResGetC001Msg : ResBase
    {
        /// <summary>
        /// 电源板MAC
        /// </summary>
        public byte[] C001Mac { get; set; }

        /// <summary>
        /// 硬件版本 4
        /// </summary>
        public byte[] C001Hardware { get; set; }

        /// <summary>
        /// 软件版本 14
        /// </summary>
        public byte[] C001Software { get; set; }

        /// <summary>
        /// 编译时间 18
        /// </summary>
        public byte[] C001CompileTime { get; set; }

        /// <summary>
        /// 上电时间 20
        /// </summary>
        public byte[] C001PowerOnTime { get; set; }

        /// <summary>
        /// Sizes in the summaries are byte offsets or lengths in the reply; nothing is parsed here.
        /// </summary>
        internal ResGetC001Msg(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
