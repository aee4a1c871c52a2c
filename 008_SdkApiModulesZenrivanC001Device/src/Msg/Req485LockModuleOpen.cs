/*
 * Builds the RS485 module-open request (tag 12).
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485LockModuleOpen : ReqBase
{
    public byte ModuleNum { get; set; }
    public byte[] LockData { get; set; }

    public Req485LockModuleOpen()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = 12;
    }

    internal override void SendPacked()
    {
        // The payload is ModuleNum followed by all of LockData, so a 3-byte LockData gives 4
        // bytes.
        CmdData = new byte[LockData.Length + 1];
        CmdData[0] = ModuleNum;
        System.Array.Copy(LockData, 0, CmdData, 1, LockData.Length);
    }
}
