/*
 * Asks for the EAS configuration. The constructor sets the EasFunc type and the EasGetArg tag, and
 * no payload is added.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Eas;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取EAS配置
    /// </summary>
    public class ReqGetEasArg:ReqBase
    {
        /// <summary>
        /// Eas配置
        /// </summary>
        public ReqGetEasArg()
        {
            CmdType = eCmdType.EasFunc;
            CmdTag = (byte)eCmdTag.EasGetArg;
        }
    }
}
