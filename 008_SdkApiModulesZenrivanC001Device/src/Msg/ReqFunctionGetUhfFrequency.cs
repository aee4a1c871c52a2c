/*
 * Reads the UHF radio-frequency parameters. The one-byte payload names which UHF device is
 * queried.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 射频参数
    /// </summary>
    public class ReqFunctionGetUhfFrequency:ReqBase
    {
        public byte UhfDeviceId { get; set; }
      
        /// <summary>
        /// 获取射频参数
        /// </summary>
        public ReqFunctionGetUhfFrequency()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionUhfFrequencyGet;
        }
        internal override void SendPacked()
        {
            // UhfDeviceId defaults to 0, so an unset instance sends a single 00 byte.
            CmdData = new byte[1] { UhfDeviceId };
        }
    }
}
