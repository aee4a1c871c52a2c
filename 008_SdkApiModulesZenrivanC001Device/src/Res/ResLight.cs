/*
 * Represents a main-cabinet light strip reply with no fields of its own. Both constructors just
 * hand their input to the base.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 主柜灯带 应答
    /// </summary>
    public class ResLight : ResBase
    {
        internal ResLight(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }

        internal ResLight(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
        }
    }
}
