/*
 * Carries the reply to a 485 version query: the bus address, a version string and an offline flag.
 * The public constructor only hands the request and IP to the base, so all three stay at their
 * defaults until assigned.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 485版本查询相应数据
    /// </summary>
    public class Res485Version : ResBase
    {
        /// <summary>
        /// 地址
        /// </summary>
        public byte Addr { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 是否脱机
        /// </summary>
        public bool State { get; set; }

        public Res485Version(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

    }
}
