/*
 * Sets the count value under the Hfr8Module type and SetCount tag. SendPacked sends Count as the
 * only payload byte, so the value runs from 0 to 255.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置允许紧急开锁的最大间隔个数
    /// </summary>
    public class ReqHfr8SetCount : ReqBase
    {
        public byte Count { get; set; }

        public ReqHfr8SetCount()
        {
            CmdType = eCmdType.Hfr8Module;
            CmdTag = (byte)eHfr8Module.SetCount;
        }

        internal override void SendPacked()
        {
            CmdData = new byte[1];
            CmdData[0] = Count;
        }
    }
}
