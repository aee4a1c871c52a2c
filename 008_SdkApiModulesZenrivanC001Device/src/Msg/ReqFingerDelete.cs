/*
 * Builds a parameterless Finger request with tag 0x08; it has no SendPacked override, so it adds
 * no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 删除所有指纹数据。
    /// </summary>
    public class ReqFingerDelete : ReqBase
    {
        /// <summary>
        /// 初始化删除所有指纹数据。
        /// </summary>
        public ReqFingerDelete()
        {
            this.CmdType = eCmdType.Finger;
            this.CmdTag = 0x08;
        }
    }
}
