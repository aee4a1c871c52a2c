/*
 * Builds the RS485 light-open request (tag 11), packing the BitLight bits into CmdData at one bit
 * per light and eight per byte, starting from the lowest bit of each byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485BitLightOpen : ReqBase
{
    public System.Collections.BitArray BitLight { get; set; }

    public Req485BitLightOpen()
    {
        CmdType = eCmdType.Rs485Light;
        CmdTag = 11;
    }

    internal override void SendPacked()
    {
        // The length rounds up to whole bytes, so 9 bits give 2 bytes and 8 bits give 1 byte.
        var byteLen = BitLight.Length % 8 == 0 ? BitLight.Length / 8 : (BitLight.Length / 8) + 1;
        CmdData = new byte[byteLen];
        var index = 0;
        for (int i = 0, m = 0; i < BitLight.Length; i++, m++)
        {
            // When m reaches 8 it resets and index moves on, so bit 8 sets 0x01 in CmdData[1].
            if (m >= 8)
            {
                m = 0;
                index += 1;
            }

            if (BitLight[i])
                CmdData[index] |= (byte)(1 << m);
        }
    }

}
