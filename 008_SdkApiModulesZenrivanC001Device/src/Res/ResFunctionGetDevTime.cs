/*
 * Holds a power-on time reply as raw bytes. The constructor only forwards the request and IP to
 * the base, so DevTime starts null.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取开机时间应答
    /// </summary>

    public class ResFunctionGetDevTime : ResBase
    {
        /// <summary>
        /// 开机时间
        /// </summary>
        public byte[] DevTime { get; set; }

        internal ResFunctionGetDevTime(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
