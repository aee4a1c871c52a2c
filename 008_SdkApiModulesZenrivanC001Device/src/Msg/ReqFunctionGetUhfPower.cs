/*
 * Reads the UHF antenna power of one device. The device id is sent as one byte, and the class also
 * holds an RfidPower object.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// uhf天线功率
    /// </summary>
    public class ReqFunctionGetUhfPower:ReqBase
    {
        public byte UhfDeviceId { get; set; }
        /// <summary>
        /// Starts as a new RfidPower rather than null. It is not part of the payload.
        /// </summary>
        public Device.Info.Rfid.RfidPower  GetRfidPower{ get; set; } = new Info.Rfid.RfidPower();
        /// <summary>
        /// 获取天线功率
        /// </summary>
        public ReqFunctionGetUhfPower()
        {
            CmdType = eCmdType.FunctionGet;
            CmdTag = (byte)eCmdTag.FunctionUhfPowerGet;
        }
        internal override void SendPacked()
        {
            CmdData = new byte[1] { UhfDeviceId };
        }
    }
}
