/*
 * Asks whether EAS is enabled. It carries no payload, only its type and tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取EAS状态
    /// </summary>
    public class ReqGetEasEnable : ReqBase
    {
        public ReqGetEasEnable()
        {
            CmdType = eCmdType.EasFunc;
            CmdTag = (byte)eCmdTag.EasGetEnable;
        }
    }
}
