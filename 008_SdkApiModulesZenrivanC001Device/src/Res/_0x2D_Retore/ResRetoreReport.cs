/*
 * Response type carrying a ReportType byte; its constructor passes the request and address to
 * NotifyAdditiveAttributeA and assigns nothing else.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res._0x2D_Retore
{
    /// <summary>
    /// 130M异常通知包
    /// </summary>
    public class ResRetoreReport : ResBase
    {
        /// <summary>
        /// 报告类型（0异常开启 1异常关闭)
        /// </summary>
        public byte ReportType { get; set; }

        internal ResRetoreReport(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
