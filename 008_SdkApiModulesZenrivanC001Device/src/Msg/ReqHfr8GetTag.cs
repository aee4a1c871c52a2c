/*
 * Asks the module at Addr for the EPC of its tag. The constructor sets the Hfr8Module type and
 * GetTag tag, and SendPacked makes Addr the one payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 主机读取电子标签的EPC
    /// </summary>
    public class ReqHfr8GetTag : ReqBase
    {
        /// <summary>
        /// 模块地址
        /// </summary>
        public byte Addr { get; set; }
        public ReqHfr8GetTag()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.GetTag;
        }
        internal override void SendPacked()
        {
            CmdData = new byte[1];
            CmdData[0] = Addr;
        }
    }
}
