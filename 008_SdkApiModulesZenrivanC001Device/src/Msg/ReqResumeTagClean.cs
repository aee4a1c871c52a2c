/*
 * Builds a parameterless RFID request tagged eRFID.ResumeTagClean; it has no SendPacked override,
 * so it adds no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 清除滞留标签请求。
    /// </summary>
    public class ReqResumeTagClean : ReqBase
    {
        /// <summary>
        /// 初始化清除滞留标签请求。
        /// </summary>
        public ReqResumeTagClean()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.ResumeTagClean;
        }
    }
}
