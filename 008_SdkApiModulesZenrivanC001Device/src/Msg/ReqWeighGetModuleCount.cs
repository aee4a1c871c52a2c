/*
 * Asks how many weighing modules are present. It sends no payload, and the class holds a ushort
 * Count.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 获取称重模块数量
    /// </summary>
    public class ReqWeighGetModuleCount : ReqBase
    {
        /// <summary>
        /// 模块数量
        /// </summary>
        public ushort Count { get; set; }

        /// <summary>
        /// 获取称重模块数量
        /// </summary>
        public ReqWeighGetModuleCount()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eCmdTag.ModuleQuantity;
        }
       
    }
}
