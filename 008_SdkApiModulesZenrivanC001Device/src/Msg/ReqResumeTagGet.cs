/*
 * Builds a parameterless RFID request tagged eRFID.ResumeTagGet; it has no SendPacked override, so
 * it adds no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取滞留标签请求。
    /// </summary>
    public class ReqResumeTagGet : ReqBase
    {
        /// <summary>
        /// 初始化获取滞留标签请求。
        /// </summary>
        public ReqResumeTagGet()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.ResumeTagGet;
        }
    }
}
