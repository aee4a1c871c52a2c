using SdkApi.Modules.Zenrivan.C001.Device.Msg;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// The weighing module's own report of its parameters (eWeigh.ReportWeightArg).
    /// </summary>
    public class ResWeighReportArg : ResBase
    {
        internal ResWeighReportArg(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
