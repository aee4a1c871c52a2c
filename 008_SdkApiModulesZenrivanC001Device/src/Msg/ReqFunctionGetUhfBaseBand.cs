/*
 * Asks for the UHF base-band parameters of one UHF device. Its id is the single payload byte.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 基带参数
    /// </summary>
    public class ReqFunctionGetUhfBaseBand : ReqBase
    {
        /// <summary>
        /// Defaults to 0x01, so the request sends 01 unless the caller changes it.
        /// </summary>
        public byte UhfDeviceId { get; set; } = 0x01;

        public ReqFunctionGetUhfBaseBand()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionUhfBaseBandGet;
        }
        //把该类变成字节数组
        internal override void SendPacked()
        {
            CmdData = new byte[1] { UhfDeviceId };
        }
    }
}
