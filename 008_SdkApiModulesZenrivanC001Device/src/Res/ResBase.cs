using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Res
{
    /// <summary>
    /// What every board report holds: its command, data and frame, and the key of the board
    /// connection it came from (DevIp), which ZenrivanCtrlServer.SendAsync takes.
    /// </summary>
    public class ResBase
    {
        public eCmdType CmdType { get; set; }

        public byte CmdTag { get; set; }

        public byte[] CmdData { get; set; }

        /// <summary>
        /// The data length as the frame gives it, most significant byte first.
        /// </summary>
        public byte[] CmdLenByte { get; set; }

        public string FrameStr { get; set; }

        public byte[] FrameData { get; set; }

        public string DevIp { get; set; }

        /// <summary>
        /// Takes the command from a frame already cut into its fields.
        /// </summary>
        protected void NotifyAdditiveAttributeA(ReqBase msg, string ip)
        {
            CmdType = msg.CmdType;
            CmdTag = msg.CmdTag;
            CmdData = msg.CmdData;
            CmdLenByte = DataConverts.Ushort2Bytes((ushort)msg.CmdData.Length);
            FrameData = msg.FrameData;
            FrameStr = DataConverts.Bytes2HexStr(FrameData);
            DevIp = ip;
        }

        /// <summary>
        /// Reads the command from a whole received frame (layout in ReqBase.FrameData).
        /// </summary>
        protected void NotifyAdditiveAttributeA(byte[] recv)
        {
            FrameData = recv;
            FrameStr = DataConverts.Bytes2HexStr(recv);
            CmdType = (eCmdType)recv[7];
            CmdTag = recv[8];
            CmdLenByte = new[] { recv[10], recv[11] };
            CmdData = DataConverts.ReadBytes(recv, 12, DataConverts.Bytes2Ushort(CmdLenByte));
        }
    }
}
