/*
 * Requests an inventory of every file-cabinet tier. The command type and tag alone identify it,
 * and this class sets no payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜全层盘点
    /// </summary>
    public class ReqFileCabinetAllInventory:ReqBase
    {
        /// <summary>
        /// 执行一次盘点指令
        /// </summary>
        public ReqFileCabinetAllInventory()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetAllInventory;
        }
    }
}
