using System.Collections.Generic;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device.Msg
{
    /// <summary>
    /// A frame to or from a board: command type, tag and data, addressed by the board's cabinet
    /// number and serial.
    /// </summary>
    public class ReqBase
    {
        public static readonly byte[] Header = { 0x16, 0x98 };

        public eCmdType CmdType { get; set; }

        public byte CmdTag { get; set; }

        public byte[] CmdData { get; set; } = new byte[0];

        public byte CabinetNum { get; set; }

        public byte[] SerialNum { get; set; } = new byte[4];

        /// <summary>
        /// eReturnResult of a board's frame; 0 in requests.
        /// </summary>
        public byte Result { get; set; }

        /// <summary>
        /// Fills CmdData from the request's own properties before the frame is built.
        /// </summary>
        internal virtual void SendPacked()
        {
        }

        /// <summary>
        /// Header, cabinet, serial(4), type, tag, result, data length (2), data, then Crc16 of
        /// all of these.
        /// </summary>
        public byte[] FrameData
        {
            get
            {
                var frame = new List<byte>(Header) { CabinetNum };
                frame.AddRange(SerialNum);
                frame.AddRange(new[] { (byte)CmdType, CmdTag, Result });
                frame.AddRange(DataConverts.Ushort2Bytes((ushort)CmdData.Length));
                frame.AddRange(CmdData);
                frame.AddRange(DataConverts.Ushort2Bytes(Crc16(frame)));
                return frame.ToArray();
            }
        }

        /// <summary>
        /// CRC-16/MODBUS: reflected polynomial 0xA001, starting at 0xFFFF.
        /// </summary>
        public static ushort Crc16(IEnumerable<byte> bytes)
        {
            ushort crc = 0xFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
