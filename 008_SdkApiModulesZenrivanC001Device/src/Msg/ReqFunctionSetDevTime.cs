/*
 * Sets the device time with FunctionSet/SetDevTime, using a fixed four-byte payload.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetDevTime : ReqBase
{
    public byte[] DevTime { get; set; }

    public ReqFunctionSetDevTime()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetDevTime;
    }

    internal override void SendPacked()
    {
        CmdData = new byte[4];
        // Only the first four bytes of DevTime are copied. With fewer than four bytes, Array.Copy
        // throws.
        Array.Copy(DevTime, CmdData, 4);
    }
}
