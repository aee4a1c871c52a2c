/*
 * Asks for the UHF protocol mode. It sends no payload, and the class also carries an AgreementMode
 * byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 协议模式 get
    /// </summary>
    public class ReqFunctionGetUhfAgreement : ReqBase
    {
        public byte AgreementMode { get; set; }

        public ReqFunctionGetUhfAgreement()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionUhfAgreementGet;
        }
    }
}
