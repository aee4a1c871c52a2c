/*
 * Builds the RS485 light-open request (tag 1) for one light number, packed as two bytes.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485LightOpen : ReqBase
{
    public byte[]? LightNum { get; set; }

    private ushort lightNum_Int = 0;

    /// <summary>
    /// Setting this also rebuilds LightNum through Ushort2Bytes, which keeps the two stored forms
    /// consistent.
    /// </summary>
    public ushort LightNum_Int
    {
        get => lightNum_Int;
        set
        {
            lightNum_Int = value;
            LightNum = DataConverts.Ushort2Bytes(value);
        }
    }

    public Req485LightOpen()
    {
        CmdType = eCmdType.Rs485Light;
        CmdTag = 1;
    }

    internal override void SendPacked()
    {
        // Copies just the first two bytes of LightNum, which must be set beforehand.
        CmdData = new byte[2];
        Array.Copy(LightNum, CmdData, 2);
    }
}
