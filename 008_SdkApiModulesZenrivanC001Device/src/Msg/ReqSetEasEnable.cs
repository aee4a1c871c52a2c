/*
 * Turns EAS on or off. It sends a single byte, 1 or 0, taken from the IsEnable flag.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    public class ReqSetEasEnable :ReqBase
    {
        /// <summary>
        /// true：打开 false：关闭
        /// </summary>
        public bool IsEnable { get; set; }
        /// <summary>
        /// 设置Eas状态
        /// </summary>
        public ReqSetEasEnable()
        {
            CmdType = eCmdType.EasFunc;
            CmdTag = (byte)eCmdTag.EasEnable;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // true becomes 1 and false becomes 0. No other value can be sent.
            CmdData = new byte[1] { (byte)(IsEnable == true ? 1 : 0) };
        }
    }
}
