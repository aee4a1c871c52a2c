// Stand-in for a Zenrivan C001 cabinet board (a device, not rebuilt): it connects to
// ZenrivanCtrlServer, reports itself online, answers RFID inventory and lock-open requests from
// the tags and locks its caller gives it, and sends card reads, lock closings and heartbeats
// when told. Frame layout: shared/PROTOCOL.md.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace ZenrivanBoardStandIn
{
    /// <summary>
    /// Rssi is the signal's size; the board reports -40 dBm as 40.
    /// </summary>
    public record BoardTag(string Epc, int Antenna, int Rssi);

    /// <summary>
    /// A frame the board received, with whether its CRC-16 trailer was right.
    /// </summary>
    public record BoardFrame(byte Type, byte Tag, byte[] Data, bool CrcOk);

    public class ZenrivanBoard : IDisposable
    {
        private readonly TcpClient tcp = new TcpClient();

        public byte Cabinet { get; init; } = 1;

        public byte[] Serial { get; init; } = { 0, 0, 0, 1 };

        public byte[] Mac { get; init; } = { 0x02, 0, 0, 0, 0, 0x01 };

        public List<BoardTag> Tags { get; } = new List<BoardTag>();

        /// <summary>
        /// Locks on the board's 485 bus; 0 for a board with one lock of its own.
        /// </summary>
        public int Rs485Locks { get; init; }

        public BlockingCollection<BoardFrame> Received { get; } = new BlockingCollection<BoardFrame>();

        public void Connect(string host, int port)
        {
            tcp.Connect(host, port);
            new Thread(ReceiveFrames) { IsBackground = true }.Start();
            var ip = ((IPEndPoint)tcp.Client.LocalEndPoint!).Address.MapToIPv4().GetAddressBytes();
            Send(0x09, 0x00, ip.Concat(Mac).Concat(Encoding.ASCII.GetBytes("C001")).ToArray());
        }

        public void SendHeartBeat() => Send(0x08, 0x01, new byte[0]);

        public void SendCard(string hex) => Send(0x04, 0x01, Convert.FromHexString(hex));

        /// <summary>
        /// Reports a lock as shut: a 485 lock-state report with its number, or the status report
        /// of a board with one lock.
        /// </summary>
        public void CloseLock(int lockNum)
        {
            if (Rs485Locks > 0)
                Send(0x0D, 0x02, new[] { (byte)lockNum });
            else
                Send(0x01, 0x02, new byte[] { 2 });
        }

        /// <summary>
        /// Sends header, cabinet, serial, type, tag, result 0, length, data and CRC-16.
        /// </summary>
        public void Send(byte type, byte tag, byte[] data)
        {
            var frame = new List<byte> { 0x16, 0x98, Cabinet };
            frame.AddRange(Serial);
            frame.AddRange(new byte[] { type, tag, 0, (byte)(data.Length >> 8), (byte)data.Length });
            frame.AddRange(data);
            var crc = Crc(frame);
            frame.Add((byte)(crc >> 8));
            frame.Add((byte)crc);
            lock (tcp)
            {
                tcp.GetStream().Write(frame.ToArray());
            }
        }

        private static int Crc(IEnumerable<byte> bytes)
        {
            var crc = 0xFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc >> 1) ^ ((crc & 1) * 0xA001);
            }
            return crc;
        }

        private void ReceiveFrames()
        {
            var stream = tcp.GetStream();
            try
            {
                while (true)
                {
                    var head = new byte[12];
                    stream.ReadExactly(head);
                    var rest = new byte[(head[10] << 8) + head[11] + 2];
                    stream.ReadExactly(rest);
                    var data = rest[..^2];
                    var crc = Crc(head.Concat(data));
                    var frame = new BoardFrame(head[7], head[8], data, rest[^2] == (byte)(crc >> 8) && rest[^1] == (byte)crc);
                    Received.Add(frame);
                    Answer(frame);
                }
            }
            catch (Exception)
            {
                // The server closed the connection.
            }
        }

        private void Answer(BoardFrame frame)
        {
            switch ((frame.Type, frame.Tag))
            {
                case (0x06, 0x02):
                    PushTags(Tags);
                    break;
                case (0x06, 0x0E):
                    var antennas = frame.Data.Skip(1).Take(4).Where(a => a != 0).Select(a => (int)a).ToArray();
                    PushTags(Tags.Where(t => antennas.Contains(t.Antenna)));
                    break;
                case (0x06, 0x03):
                    Send(0x06, 0x0D, new byte[0]);
                    break;
                case (0x01, 0x01):
                    Send(0x01, 0x01, new byte[] { 1, 0 });
                    break;
                case (0x0D, 0x01):
                    Send(0x0D, 0x01, new[] { frame.Data[0] });
                    break;
                case (0x0D, 0x06):
                    for (var lockNum = 1; lockNum <= Rs485Locks; lockNum++)
                        Send(0x0D, 0x01, new[] { (byte)lockNum });
                    break;
            }
        }

        private void PushTags(IEnumerable<BoardTag> tags)
        {
            foreach (var tag in tags.ToArray())
            {
                var json = JsonSerializer.Serialize(new { epc = tag.Epc, antid = tag.Antenna, rssi = tag.Rssi, read = 1 });
                Send(0x06, 0x12, Encoding.ASCII.GetBytes(json));
            }
        }

        public void Dispose()
        {
            tcp.Dispose();
        }
    }
}
