/*
 * Builds the RS485 light-close request (tag 12), packing the BitLight bits into CmdData at one bit
 * per light and eight per byte, starting from the lowest bit of each byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485BitLightClose : ReqBase
{
    public System.Collections.BitArray BitLight { get; set; }


    public Req485BitLightClose()
    {
        CmdType = eCmdType.Rs485Light;
        CmdTag = 12;
    }

    internal override void SendPacked()
    {
        // The length rounds up to whole bytes, so 10 bits give 2 bytes and 16 bits give 2 bytes.
        var byteLen = BitLight.Length % 8 == 0 ? BitLight.Length / 8 : (BitLight.Length / 8) + 1;
        CmdData = new byte[byteLen];
        var index = 0;
        for (int i = 0, m = 0; i < BitLight.Length; i++, m++)
        {
            // m is the bit position inside the current byte. At 8 it wraps to 0 and the next byte
            // starts, so bit 9 sets 0x02 in CmdData[1].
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
