/*
 * Turns the white list on or off. IsEnable becomes a one-byte payload of 1 or 0.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 设置白标开启状态
    /// </summary>
    public class ReqWhiteListEnableSet : ReqBase
    {
        /// <summary>
        /// Defaults to false, so an untouched request sends 0.
        /// </summary>
        public bool IsEnable { get; set; } = false;
        /// <summary>
        /// 设置白标
        /// </summary>
        public ReqWhiteListEnableSet()
        {
            CmdType = eCmdType.WhiteList;
            CmdTag = (byte)eCmdTag.WhiteListEnableSet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The bool is mapped to 1 or 0 explicitly, because it cannot be written into the byte
            // array as it is.
            byte isEnable = (byte)(this.IsEnable ? 1 : 0);
            CmdData = new byte[1] { isEnable };
        }
    }
}
