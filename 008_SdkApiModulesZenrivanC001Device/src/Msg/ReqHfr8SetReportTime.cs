/*
 * Sets the upload interval under the Hfr8Module type and SetReportTime tag. SendPacked makes
 * CmdData exactly the bytes that Int_To_Bytes returns for IntervalTime, with nothing added before
 * or after.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置上传间隔时间(间隔大于它不能开锁)
    /// </summary>
    public class ReqHfr8SetReportTime : ReqBase
    {
        public int IntervalTime { get; set; }

        public ReqHfr8SetReportTime()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.SetReportTime;
        }

        internal override void SendPacked()
        {
            CmdData = DataConverts.Int_To_Bytes(IntervalTime);
        }
    }
}
