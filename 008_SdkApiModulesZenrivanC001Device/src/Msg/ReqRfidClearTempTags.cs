/*
 * Builds a parameterless RFID request tagged eRFID.ClearTempTags; it has no SendPacked override,
 * so it adds no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 清除临时标签请求
    /// </summary>
    public class ReqRfidClearTempTags : ReqBase
    {
        /// <summary>
        /// 初始化清除临时标签请求
        /// </summary>
        public ReqRfidClearTempTags()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.ClearTempTags;
        }
    }
}
