/*
 * Asks the file cabinet for the status of its tiers. It sends no payload, and Status is a separate
 * byte property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜获取层状态
    /// </summary>
    public class ReqTierStatusGet:ReqBase
    {
        public byte Status { get; set; }
        public ReqTierStatusGet()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetGetTierStatus;
        }
    }
}
