/*
 * Configures resume with FunctionSet/Resume, while reading it back goes through
 * ReqFunctionGetResume under DoorFuncGet.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetResume : ReqBase
{
    public byte IsEnable { get; set; }
    public byte IsRepetition { get; set; }

    public ReqFunctionSetResume()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.Resume;
    }

    internal override void SendPacked()
    {
        // Sends two bytes: IsEnable, then IsRepetition.
        CmdData = [IsEnable, IsRepetition];
    }
}
