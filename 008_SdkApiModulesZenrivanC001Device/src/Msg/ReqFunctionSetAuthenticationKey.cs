/*
 * Changes the authentication key with FunctionSet/AuthenticationKey, sending the old key and then
 * the new key.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class ReqFunctionSetAuthenticationKey : ReqBase
{
    public string OldKey { get; set; }

    public string NewKey { get; set; }

    public ReqFunctionSetAuthenticationKey()
    {
        CmdType = eCmdType.FunctionSet;
        CmdTag = (byte)eFunctionSet.AuthenticationKey;
    }

    internal override void SendPacked()
    {
        // Both keys are hex strings parsed by HexStr_To_Bytes, and the payload length is the sum
        // of the two results.
        var bytesOldkey = DataConverts.HexStr_To_Bytes(OldKey);
        var bytesNewkey = DataConverts.HexStr_To_Bytes(NewKey);
        CmdData = new byte[bytesOldkey.Length + bytesNewkey.Length];
        var offset = 0;
        Array.Copy(bytesOldkey, CmdData, bytesOldkey.Length);
        offset += bytesOldkey.Length;
        // The new key starts right after the old key, so a 6-byte old key and a 6-byte new key
        // give 12 bytes with the new key at offset 6.
        Array.Copy(bytesNewkey, 0, CmdData, offset, bytesNewkey.Length);
    }
}
