/*
 * Builds the find-module request: the constructor sets the Hfr8Module command type and FindHfr8
 * tag, and SendPacked packs the module address and the lighting duration into CmdData.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 查找模块(设备亮灯)
    /// </summary>
    public class ReqHfr8FindModule : ReqBase
    {
        /// <summary>
        /// 模块地址
        /// </summary>
        public byte Addr { get; set; }
        /// <summary>
        /// 设备亮灯持续时间s
        /// </summary>
        public ushort Time { get; set; }

        public ReqHfr8FindModule()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.FindHfr8;
        }

        internal override void SendPacked()
        {
            // Byte 0 is Addr, and from byte 1 on comes Time as converted by Ushort2Bytes. The
            // array is sized for a two-byte conversion result.
            CmdData = new byte[3];
            CmdData[0] = Addr;
            byte[] timeByte = DataConverts.Ushort2Bytes(Time);
            Array.Copy(timeByte, 0, CmdData, 1, timeByte.Length);
        }
    }
}
