/*
 * Asks for the resume setting under DoorFuncGet with tag 37, unlike ReqFunctionSetResume, which
 * uses FunctionSet.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetResume : ReqBase
{
    public ReqFunctionGetResume()
    {
        CmdType = eCmdType.DoorFuncGet;
        CmdTag = 37;
    }
}
