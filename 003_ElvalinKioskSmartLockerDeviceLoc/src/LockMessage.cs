/*
 * Builds an outgoing lock board frame: fixed header, length byte, board id, message type, payload
 * and an XOR checksum over all preceding bytes. LockResponse reuses these members to parse
 * replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elvalin.Kiosk.SmartLocker.Device.Locks
{
    public class LockMessage
    {
        public static readonly byte[] Header = new byte[] { 0x57, 0x4B, 0x4C, 0x59 };
        public int BoardId { get; set; }
        public MessageType MessageType { get; set; }
        public byte[] Data { get; set; } = new byte[0];

        /// <summary>
        /// Header plus the length, board, type and checksum bytes makes 8, so the length byte
        /// equals the full frame size.
        /// </summary>
        protected int ServiceLength
        {
            get
            {
                return Header.Length + 4;
            }
        }

        protected static byte GetCRC(IList<byte> message)
        {
            byte checkBit = message.First();
            for (int i = 1; i < message.Count; i++)
            {
                checkBit ^= message[i];
            }

            return checkBit;
        }


        public byte[] Message()
        {
            List<byte> message = new List<byte>();
            message.AddRange(Header);
            // One data byte gives 9; above 255 Convert.ToByte throws.
            message.Add(Convert.ToByte(ServiceLength + Data.Length));
            message.Add((byte)BoardId);
            message.Add((byte)MessageType);
            message.AddRange(Data);

            message.Add(GetCRC(message));

            return message.ToArray();
        }
    }
}
