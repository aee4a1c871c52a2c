/*
 * Builds a parameterless LED request with tag 0x09, the tag ReqC02BlbOpen uses, but without its
 * light-number byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 显示器灯打开
    /// </summary>
    public class ReqOpenUVlight : ReqBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReqOpenUVlight()
        {
            this.CmdType = eCmdType.LED;
            this.CmdTag = 0x09;
        }
    }
}
