/*
 * Reads the basic UHF parameters of one device. UhfDeviceId is sent as the one payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// UHF基础参数
    /// </summary>
    public class ReqFunctionGetUhfBasic : ReqBase
    {
        /// <summary>
        /// It has no initialiser, so it defaults to 0 and the payload is 00 unless the caller sets
        /// it.
        /// </summary>
        public byte UhfDeviceId { get; set; }

        /// <summary>
        /// 基础参数
        /// </summary>
        public ReqFunctionGetUhfBasic()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionUhfBasicGet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            CmdData = new byte[1] { UhfDeviceId };
        }
    }
}
