/*
 * Builds a parameterless HFCard request tagged eHFCard.GetIdCardNum; with no SendPacked override
 * it adds no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取卡unid请求
    /// </summary>
    public class ReqHfReadUid : ReqBase
    {
        /// <summary>
        /// 初始化读取卡unid请求
        /// </summary>
        public ReqHfReadUid()
        {
            this.CmdType = eCmdType.HFCard;
            this.CmdTag = (byte)eHFCard.GetIdCardNum;
        }
    }
}
