/*
 * Builds an LED request whose tag, not its payload, carries the alarm light state; the constructor
 * sets only the command type.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 报警灯开关请求
    /// </summary>
    public class ReqLedAralmSwitch : ReqBase
    {

        private bool lightStatus = false;


        /// <summary>
        /// 报警灯开关
        /// </summary>
        public bool AlarmStatus
        {
            internal get { return lightStatus; }
            set { lightStatus = value; }
        }

        /// <summary>
        /// 初始化报警灯开关请求
        /// </summary>
        public ReqLedAralmSwitch()
        {
            this.CmdType = eCmdType.LED;
        }

        internal override void SendPacked()
        {
            // CmdTag is assigned only here, so it is chosen at packing time: true gives 0x03, and
            // false, the default, gives 0x04.
            this.CmdTag = (byte)(lightStatus ? 0x03 : 0x04);
        }
    }
}
