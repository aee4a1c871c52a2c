/*
 * Sets the Hfr8Module command type and GetCount tag and gives no SendPacked override of its own.
 * Count is a plain byte property.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 允许紧急开锁的最大间隔个数
    /// </summary>
    public class ReqHfr8GetCount : ReqBase
    {
        public byte Count { get; set; }

        public ReqHfr8GetCount()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.GetCount;
        }
    }
}
