/*
 * Sets the weighing module count under the Weigh type and SetModuleCount tag. The payload is just
 * the bytes Ushort2Bytes returns for Count, so the value runs from 0 to 65535.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 称重单元模块设置与读取
    /// </summary>
    public class ReqWeighSetModuleCount : ReqBase
    {
        public ushort Count { get; set; }

        public ReqWeighSetModuleCount()
        {
            CmdType = eCmdType.Weigh;
            CmdTag = (byte)eWeigh.SetModuleCount;
        }

        internal override void SendPacked()
        {
            CmdData = DataConverts.Ushort2Bytes(Count);
        }
    }
}
