/*
 * Sets UHF power with FunctionSet/SetUhfPower by sending the device id followed by the RfidPower
 * settings serialized as JSON text.
 */
using Newtonsoft.Json;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetUhfPower : ReqBase
{
    public byte UhfDeviceId { get; set; } = 0x01;

    public RfidPower SetRfidPower { get; set; } = new RfidPower();

    public ReqFunctionSetUhfPower()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.SetUhfPower;
    }

    internal override void SendPacked()
    {
        var bytesSetRfidPower = Composite_JSON_Bytes(SetRfidPower);
        // One extra byte is reserved at the front for UhfDeviceId, so a 40-byte JSON encoding
        // gives a 41-byte payload.
        var length = bytesSetRfidPower.Length + 1;
        CmdData = new byte[length];
        CmdData[0] = UhfDeviceId;
        System.Array.Copy(bytesSetRfidPower, 0, CmdData, 1, length - 1);
    }

    byte[] Composite_JSON_Bytes(object data)
    {
        // Newtonsoft serializes the object to a JSON string. The text is then turned into a hex
        // string and parsed back into bytes, so the byte encoding comes from DataConverts.
        var setSettingsDeviceParamError = Newtonsoft.Json.JsonConvert.SerializeObject(data);
        return DataConverts.HexStr_To_Bytes(DataConverts.Word_To_HexStr(setSettingsDeviceParamError));
    }
}
