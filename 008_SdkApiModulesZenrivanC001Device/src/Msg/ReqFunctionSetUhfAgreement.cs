/*
 * Sets the UHF protocol mode with FunctionSet/UhfAgreement.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetUhfAgreement : ReqBase
{
    public byte AgreementMode { get; set; }

    public ReqFunctionSetUhfAgreement()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.UhfAgreement;
    }

    internal override void SendPacked()
    {
        // The payload is the single AgreementMode byte, passed through unchanged.
        CmdData = [AgreementMode];
    }
}
