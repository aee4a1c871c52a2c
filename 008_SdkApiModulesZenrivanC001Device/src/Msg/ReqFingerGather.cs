/*
 * Builds a parameterless Finger request with tag 0x01; it has no SendPacked override, so it adds
 * no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 指纹采集指令。
    /// </summary>
    public class ReqFingerGather : ReqBase
    {
        /// <summary>
        /// 初始化指纹采集指令。
        /// </summary>
        public ReqFingerGather()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x01;
        }
    }
}
