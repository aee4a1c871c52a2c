/*
 * Reads the GPI state. The constructor sets the GpioFunc type and the GpioGetGpiState tag, and the
 * class adds no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Gpio;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// Gpi状态
    /// </summary>
    public class ReqGetGpiStatus : ReqBase
    {
        /// <summary>
        /// 获取gpi状态
        /// </summary>
        public ReqGetGpiStatus()
        {
            CmdType = eCmdType.GpioFunc;
            CmdTag = (byte)eCmdTag.GpioGetGpiState;
        }
    }
}
