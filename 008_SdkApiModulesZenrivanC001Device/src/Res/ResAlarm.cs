using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 投影报警 应答
    /// </summary>
    public class ResAlarm : ResBase
    {
        /// <summary>
        /// 异常情况
        /// </summary>
        public eWarnning WarringType { get; set; }

        internal ResAlarm(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);

        }
        /// <summary>
        /// The warning type is the frame's command tag, as the log reads it for warning frames.
        /// </summary>
        internal ResAlarm(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);
            WarringType = (eWarnning)CmdTag;
        }
    }
}
