/*
 * Asks one module, chosen by Addr, for its serial number. The constructor sets the Hfr8Module type
 * and GetSerialNum tag, and SendPacked sends Addr as the only payload byte. SerialNumber is a
 * plain string property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取模块序列号
    /// </summary>
    public class ReqHfr8GetSerialNum : ReqBase
    {
        /// <summary>
        /// 模块地址
        /// </summary>
        public byte Addr { get; set; }

        public string SerialNumber {  get; set; }
        public ReqHfr8GetSerialNum()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.GetSerialNum;
        }
        internal override void SendPacked()
        {
            CmdData = new byte[1];
            CmdData[0] = Addr;
        }
    }
}
