/*
 * Builds a parameterless RFID request tagged eRFID.GetAllTags; with no SendPacked override it adds
 * no payload bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取标签列表请求
    /// </summary>
    public class ReqRfidGetAllTags : ReqBase
    {
        /// <summary>
        /// 获取标签列表请求
        /// </summary>
        public ReqRfidGetAllTags()
        {
            this.CmdType = eCmdType.RFID;
            this.CmdTag = (byte)eRFID.GetAllTags;
        }
    }
}
