/*
 * Requests RS485 lock status using the GetLockStaus tag. It does not override SendPacked.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485LockStatus : ReqBase
{
    public byte LockNum { get; set; }

    public Req485LockStatus()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = (byte)e485LockCmd.GetLockStaus;
    }
}
