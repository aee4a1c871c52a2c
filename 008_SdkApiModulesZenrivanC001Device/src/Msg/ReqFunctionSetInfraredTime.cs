/*
 * Configures the infrared time with FunctionSet/InfraredTime.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetInfraredTime : ReqBase
{
    public byte IsEnable { get; set; }
    public byte Time { get; set; }

    public ReqFunctionSetInfraredTime()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.InfraredTime;
    }

    internal override void SendPacked()
    {
        // Sends two bytes, IsEnable then Time, each passed through as given.
        CmdData = [IsEnable, Time];
    }
}
