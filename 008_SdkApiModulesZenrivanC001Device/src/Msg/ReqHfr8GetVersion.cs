/*
 * Asks one module, chosen by Addr, for its firmware version. The constructor sets the Hfr8Module
 * type and GetVersion tag, and SendPacked sends Addr as the only payload byte. Version is a plain
 * string property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取模块固件版本
    /// </summary>
    public class ReqHfr8GetVersion : ReqBase
    {
        /// <summary>
        /// 模块地址
        /// </summary>
        public byte Addr { get; set; }

        public string Version {  get; set; }
        public ReqHfr8GetVersion()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.GetVersion;
        }
        internal override void SendPacked()
        {
            CmdData = new byte[1];
            CmdData[0] = Addr;
        }
    }
}
