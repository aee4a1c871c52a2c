/*
 * Asks how many white-list entries the device holds. It is identified by type and tag, with no
 * payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取白标数量
    /// </summary>
    public class ReqGetWhiteListCount : ReqBase
    {
        /// <summary>
        /// 白标数量
        /// </summary>
        public ReqGetWhiteListCount()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListCountGet;
        }
    }
}
