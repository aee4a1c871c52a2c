/*
 * Switches a module's automatic upload on or off under the Hfr8Module type and ReportOnOff tag,
 * and sends one payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 模块自动上传功能开关
    /// </summary>
    public class ReqHfr8ReportOnOff : ReqBase
    {
        public bool OnOff { get; set; }

        public ReqHfr8ReportOnOff()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.ReportOnOff;
        }
        internal override void SendPacked()
        {
            // Sends true as 1 and false as 0.
            byte byte1 = (byte)(OnOff ? 1 : 0);
            CmdData = new byte[1] { byte1 }; 
        }
    }
}
