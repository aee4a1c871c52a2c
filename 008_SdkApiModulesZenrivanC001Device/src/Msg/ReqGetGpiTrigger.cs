/*
 * Reads the GPI trigger configuration. It uses the GpioFunc type and the GpioGetGpiTrigger tag,
 * with no payload set.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// Gpi 触发
    /// </summary>
    public class ReqGetGpiTrigger : ReqBase
    {
        /// <summary>
        /// 获取gpi触发配置
        /// </summary>
        public ReqGetGpiTrigger()
        {
            CmdType = eCmdType.GpioFunc;
            CmdTag = (byte)eCmdTag.GpioGetGpiTrigger;
        }
    }
}
