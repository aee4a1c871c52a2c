/*
 * Holds the board power-on time reply as raw bytes. The constructor only forwards the request and
 * IP, so C001PowerOnTime starts null.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 获取自主板上电时间
    /// </summary>
    public class ResGetC001PowerOnTime : ResBase
    {
        public byte[] C001PowerOnTime { get; set; }

        internal ResGetC001PowerOnTime(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
