/*
 * Asks the file cabinet how many tiers it has. The request carries only its command type and tag,
 * with no payload set here.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜获取层数指令
    /// </summary>
    public class ReqFileCabinetGetTierCount : ReqBase
    {
       
        /// <summary>
        /// 文件柜获取层数指令
        /// </summary>
        public ReqFileCabinetGetTierCount()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetGetTierCount;
        }
    }
}
