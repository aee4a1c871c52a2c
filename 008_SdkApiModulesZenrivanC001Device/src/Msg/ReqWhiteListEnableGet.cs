/*
 * Asks whether the white list is enabled. Only the WhiteList type and its tag are set, with no
 * payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取白名单状态
    /// </summary>
    public class ReqWhiteListEnableGet : ReqBase
    {
        /// <summary>
        /// 获取白标
        /// </summary>
        public ReqWhiteListEnableGet()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListEnableGet;
        }
    }
}
