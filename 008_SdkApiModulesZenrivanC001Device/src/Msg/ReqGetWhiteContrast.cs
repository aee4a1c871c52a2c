/*
 * Reads the white-list mask. The request carries its type and tag only, with no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取掩膜
    /// </summary>
    public class ReqGetWhiteContrast : ReqBase
    {
        /// <summary>
        /// 获取掩膜
        /// </summary>
        public ReqGetWhiteContrast()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListMaskGet;
        }
    }
}
