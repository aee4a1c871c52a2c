using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using System;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取高频模块版本 应答
    /// </summary>
    public class ResHfVersion : ResBase
    {
        /// <summary>
        /// len 0-2
        /// ret 3
        /// VER 4-7   
        /// </summary>
        public string Version { set; get; }

        /// <summary>
        /// Version stays null here; the summary lists where its bytes sit in the reply.
        /// </summary>
        internal ResHfVersion(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
