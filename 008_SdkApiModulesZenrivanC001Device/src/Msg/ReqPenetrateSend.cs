/*
 * Sends raw data under the Penetrate command type with tag 0x01, and puts a communication type
 * byte in front of it.
 */
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// 透传数据发送
    /// </summary>
    public class ReqPenetrateSend : ReqBase
    {
        public byte CommunicationType { get; set; }

        public byte[] SendData { get; set; }
        public ReqPenetrateSend()
        {
            CmdType = eCmdType.Penetrate;
            CmdTag = 0x01;
        }

        internal override void SendPacked()
        {
            // CmdData is one byte longer than SendData: byte 0 is CommunicationType and SendData
            // follows unchanged, so a 3-byte SendData gives 4 bytes. SendData must not be null.
            CmdData = new byte[SendData.Length + 1];
            CmdData[0] = CommunicationType;
            Array.Copy(SendData, 0, CmdData, 1, SendData.Length); 
        }
    }
}
