/*
 * Keeps per-connection cabinet details: cabinet number, serial bytes, IP, serial string, MAC,
 * device type and the TouchSocket waiting client tied to that socket client.
 */
using TouchSocket.Sockets;

namespace SdkApi.Modules.Zenrivan.C001.Device
{
    public class ClientInfo
    {
        public byte CabinetNum { get; set; }

        public byte[] SerialNum { get; set; }

        public string IpAddress { get; set; }

        public string DevSn { get; set; }

        public string DevMac { get; set; }

        public string DevType { get; set; }

        public IWaitingClient<SocketClient> waitClient { get; set; }
    }
}
