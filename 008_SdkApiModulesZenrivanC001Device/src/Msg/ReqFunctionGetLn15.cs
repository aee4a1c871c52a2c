/*
 * Asks for the LN15 setting with FunctionGet/LN15. LockCount is declared, but there is no
 * SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetLn15 : ReqBase
{
    public byte LockCount { get; set; }

    public ReqFunctionGetLn15()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.LN15;
    }
}
