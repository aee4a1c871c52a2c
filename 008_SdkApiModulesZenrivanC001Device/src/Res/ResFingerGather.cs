/*
 * Parses a fingerprint enrolment reply into a FingerAck. Payload byte 0 is the gather count and
 * byte 1 is the result. Template bytes follow only on the final successful step.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Info.Finger;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 添加指纹模板 应答
    /// </summary>
    public class ResFingerGather : ResBase
    {
        public FingerAck NotifyGatherResult { get; internal set; }

        internal ResFingerGather(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResFingerGather(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            //01 0000 模板16进制
            NotifyGatherResult = new FingerAck
            {
                GatherCount = CmdData[0],
                Result = CmdData[1],
            };

            // Templates are taken only when the count is 3 and the result is 0. For example,
            // payload 03 00 AA BB yields TemplatesByte AA BB plus its Bytes2HexStr text, while 02
            // 00 leaves both unset.
            if (NotifyGatherResult.GatherCount == 3 && NotifyGatherResult.Result == 0)
            {
                NotifyGatherResult.TemplatesByte = DataConverts.ReadBytes(CmdData, 2, (CmdData.Length - 2));
                NotifyGatherResult.TemplatesStr = DataConverts.Bytes2HexStr(NotifyGatherResult.TemplatesByte);
            }

        }
    }
}
