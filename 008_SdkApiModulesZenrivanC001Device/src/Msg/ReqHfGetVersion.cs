/*
 * Builds a parameterless HFCard request tagged eHFCard.ModuleVersion; it has no SendPacked
 * override, so it adds no payload of its own.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取模块版本号请求。
    /// <para>支持机型：C02+(内置高频+EM125KHZ）</para>
    /// </summary>
    public class ReqHfGetVersion : ReqBase
    {
        /// <summary>
        /// 初始化获取模块版本号请求。
        /// </summary>
        public ReqHfGetVersion()
        {
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.ModuleVersion;
        }
    }
}
