/*
 * Requests unlocking one RS485 lock using the Unlock tag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485LockOpen : ReqBase
{
    public byte LockNum { get; set; }

    public Req485LockOpen()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = (byte)e485LockCmd.Unlock;
    }

    internal override void SendPacked()
    {
        // The payload is the single LockNum byte.
        CmdData = [LockNum];
    }
}
