/*
 * Sets the time zone with FunctionSet/Timezone.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetTimezone : ReqBase
{
    public sbyte Timezone { get; set; }

    public ReqFunctionSetTimezone()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.Timezone;
    }

    internal override void SendPacked()
    {
        // The signed value is reinterpreted as a byte in two's complement, so -5 is sent as 0xFB
        // and +8 as 0x08.
        CmdData = [(byte)Timezone];
    }
}
