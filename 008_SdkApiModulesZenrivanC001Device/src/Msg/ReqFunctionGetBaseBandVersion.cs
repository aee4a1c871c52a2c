/*
 * Requests the baseband version with FunctionGet/GetBasebandVersion.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionGetBaseBandVersion : ReqBase
{

    public byte DeviceId { get; set; }
    public string Version { get; set; }

    public ReqFunctionGetBaseBandVersion()
    {
        CmdType = eCmdType.FunctionGet;
        CmdTag = (byte)eFunctionGet.GetBasebandVersion;
    }

    internal override void SendPacked()
    {
        // Only DeviceId is packed. Version is a string and is not part of the one-byte payload.
        CmdData = [DeviceId];
    }
}
