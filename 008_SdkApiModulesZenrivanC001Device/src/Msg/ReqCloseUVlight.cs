/*
 * Builds a parameterless LED request with tag 0x0A, the tag ReqC02BlbClose uses, but without its
 * light-number byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 显示器光灯关闭
    /// </summary>
    public class ReqCloseUVlight : ReqBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReqCloseUVlight()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = 0x0A;
        }
    }
}
