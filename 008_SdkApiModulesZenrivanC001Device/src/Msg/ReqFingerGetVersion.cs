/*
 * Builds a parameterless Finger request with tag 0x0E; it has no SendPacked override, so it adds
 * no payload bytes of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取指纹版本号请求。
    /// <para>目前只支持带指纹模块的C01以太网机型。</para>
    /// </summary>
    public class ReqFingerGetVersion : ReqBase
    {
        /// <summary>
        /// 初始化获取指纹版本请求。
        /// </summary>
        public ReqFingerGetVersion()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x0E;
        }
    }
}
