/*
 * Requests opening every RS485 lock, using the OpenAllLock tag with no payload fields.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg;

public class Req485LockAllOpen : ReqBase
{
    public Req485LockAllOpen()
    {
        CmdType = eCmdType.Rs485Lock;
        CmdTag = (byte)e485LockCmd.OpenAllLock;
    }
}
