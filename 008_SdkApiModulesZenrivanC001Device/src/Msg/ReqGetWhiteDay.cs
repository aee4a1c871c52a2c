/*
 * Reads the white-list day setting. The request has no payload beyond its command type and tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取白标天数
    /// </summary>
    public class ReqGetWhiteDay : ReqBase
    {
        /// <summary>
        /// 获取白名单天数
        /// </summary>
        public ReqGetWhiteDay()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListDayGet;
        }
    }
}
