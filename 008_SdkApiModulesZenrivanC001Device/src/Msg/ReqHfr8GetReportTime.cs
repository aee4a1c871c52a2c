/*
 * Sets the Hfr8Module command type and GetReportTime tag and gives no SendPacked override here.
 * IntervalTime is a plain int property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 读取上传间隔时间
    /// </summary>
    public class ReqHfr8GetReportTime : ReqBase
    {
        public int IntervalTime { get; set; }

        public ReqHfr8GetReportTime()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.GetReportTime;
        }
    }
}
