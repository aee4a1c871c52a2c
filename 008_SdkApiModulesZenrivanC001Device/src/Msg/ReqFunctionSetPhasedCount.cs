/*
 * Sets the phased count with FunctionSet/PhasedCount.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetPhasedCount : ReqBase
{
    public int Count { get; set; }

    public ReqFunctionSetPhasedCount()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.PhasedCount;
    }

    internal override void SendPacked()
    {
        // The payload is whatever Int_To_Bytes returns for Count, so its length and byte order
        // come from DataConverts.
        CmdData = DataConverts.Int_To_Bytes(Count);
    }
}
