/*
 * Holds a QR code reply as a single string.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// 二维码 应答
    /// </summary>
    public class ResQRCode : ResBase
    {
        public string QRCodeStr { set; get; }

        internal ResQRCode(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }

        internal ResQRCode(byte[] recv)
        {
            NotifyAdditiveAttributeA(recv);

            // The whole payload becomes a hex string through Bytes2HexStr rather than decoded
            // text. The request-based constructor leaves QRCodeStr null.
            QRCodeStr = DataConverts.Bytes2HexStr(CmdData);
        }
    }
}
