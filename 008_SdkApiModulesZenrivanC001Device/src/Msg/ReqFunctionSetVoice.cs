using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

/// <summary>
/// FunctionSet command tag 7 carrying the voice enable byte.
/// </summary>
public class ReqFunctionSetVoice : ReqBase
{
    public byte IsEnable { get; set; }

    public ReqFunctionSetVoice()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetVoice;
    }

    internal override void SendPacked()
    {
        CmdData = [IsEnable];
    }
}
