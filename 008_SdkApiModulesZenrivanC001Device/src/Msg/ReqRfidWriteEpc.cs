/*
 * Writes an EPC with RFID/WriteEpc. The layout is Ant, TID byte length, TID bytes, EPC byte
 * length, EPC bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqRfidWriteEpc : ReqBase
{
    public byte Ant { get; set; } = 0;
    public byte TidLen { get; set; } = 0;
    public string? Tid { get; set; } = null;

    public byte EpcLen { get; set; } = 0;
    public string? Epc { get; set; } = null;

    public ReqRfidWriteEpc()
    {
        CmdType = eCmdType.RFID;
        CmdTag = (byte)eRFID.WriteEpc;
    }

    internal override void SendPacked()
    {
        // TidLen and EpcLen count two-byte units, so each is doubled into a byte count. With
        // TidLen 6 and EpcLen 6 the payload is 3 + 12 + 12 = 27 bytes.
        CmdData = new byte[3 + (TidLen * 2) + (EpcLen * 2)];
        var i = 0;
        CmdData[i++] = Ant;
        // The length byte is stored as a byte, so values above 127 units wrap.
        CmdData[i++] = (byte)(TidLen * 2);
        var parsingTid = DataConverts.HexStr_To_Bytes(Tid);
        // The parsed hex must yield at least TidLen * 2 bytes, otherwise Array.Copy throws.
        Array.Copy(parsingTid, 0, CmdData, i, (TidLen * 2));
        i += (TidLen * 2);
        CmdData[i++] = (byte)(EpcLen * 2);
        var parsingEpc = DataConverts.HexStr_To_Bytes(Epc);
        Array.Copy(parsingEpc, 0, CmdData, i, (EpcLen * 2));

    }
}
