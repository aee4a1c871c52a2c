/*
 * Asks for the phased count with FunctionGet/PhasedCount. It has no fields or SendPacked override.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetPhasedCount : ReqBase
{
    public ReqFunctionGetPhasedCount()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.PhasedCount;
    }
}
