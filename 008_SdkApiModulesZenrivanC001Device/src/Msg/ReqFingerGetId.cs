/*
 * Builds a parameterless Finger request with tag 0x0B; it has no SendPacked override, so it adds
 * no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取当前用户指静脉id请求。
    /// <para>支支持机型：C02、C02+</para>
    /// </summary>
    public class ReqFingerGetId : ReqBase
    {
        /// <summary>
        /// 初始化获取当前指静脉ID。
        /// </summary>
        public ReqFingerGetId()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x0B;
        }
    }
}
