/*
 * Builds a parameterless Finger request with tag 0x0A; it has no SendPacked override, so it adds
 * no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 取消指静脉采集请求。
    /// </summary>
    public class ReqGatherCancel : ReqBase
    {
        /// <summary>
        /// 初始化取消指静脉请求。
        /// </summary>
        public ReqGatherCancel()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x0A;
        }
    }
}
