/*
 * Builds a parameterless RFID request tagged eRFID.ResumeTagCountGet; with no SendPacked override
 * it adds no payload of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取滞留标签数量请求。
    /// </summary>
    public class ReqResumeTagCountGet : ReqBase
    {
        /// <summary>
        /// 初始化获取滞留标签数量请求。
        /// </summary>
        public ReqResumeTagCountGet()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.ResumeTagCountGet;
        }
    }
}
