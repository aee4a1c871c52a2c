/*
 * Configures the UHF baseband with FunctionSet/SetUhfBaseband.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetUhfBaseBand : ReqBase
{
    public byte DeviceID { get; set; }

    public byte BasebandRate { get; set; }

    public byte QValue { get; set; }

    public byte Session { get; set; }

    public byte InventoryMode { get; set; }

    public ReqFunctionSetUhfBaseBand()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetUhfBaseband;
    }

    internal override void SendPacked()
    {
        // Sends five bytes in fixed order: DeviceID, BasebandRate, QValue, Session, InventoryMode.
        // Reordering the properties does not change this layout.
        CmdData = [DeviceID, BasebandRate, QValue, Session, InventoryMode];
    }
}
