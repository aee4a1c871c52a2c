/*
 * Reads the white-list working mode. Only the WhiteList type and its tag are set, with no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取白标工作模式
    /// </summary>
    public class ReqGetWhiteAction : ReqBase
    {
        /// <summary>
        /// 获取白标工作模式
        /// </summary>
        public ReqGetWhiteAction()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListActionGet;
        }
    }
}
