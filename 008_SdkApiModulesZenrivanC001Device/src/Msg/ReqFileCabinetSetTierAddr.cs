/*
 * Assigns a new tier address. SendPacked always prefixes NewAddr with a fixed 0xFF byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 文件柜设置层地址
    /// </summary>
    public class ReqFileCabinetSetTierAddr :ReqBase
    {
        /// <summary>
        /// 层地址
        /// </summary>
        public byte NewAddr { get; set; }
        /// <summary>
        /// 文件柜设置层地址
        /// </summary>
        public ReqFileCabinetSetTierAddr()
        {
            CmdType = eCmdType.FileCabinet;
            CmdTag = (byte)eCmdTag.FileCabinetSetTierAddr;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            // The first byte is the constant 0xFF and cannot be changed through this class. Only
            // the second byte comes from NewAddr.
            CmdData = new byte[2] { 0xFF, NewAddr, };
        }
    }
}
