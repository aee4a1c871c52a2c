/*
 * Internal response type that adds no members to ResBase; its constructor only passes the request
 * and address to NotifyAdditiveAttributeA.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res._0x25_Authentication
{
    /// <summary>
    /// 退柜认证请求
    /// </summary>
    internal class ResAuthenticationRequest : ResBase
    {
        internal ResAuthenticationRequest(ReqBase msg, string ip)
        {
            NotifyAdditiveAttributeA(msg, ip);
        }
    }
}
