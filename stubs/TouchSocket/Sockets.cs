// Stand-in for the TouchSocket package (2.0 API), which the registry does not serve: the Sockets
// types that the Zenrivan C001 SDK's ClientInfo names, over plain System.Net.Sockets.
using System.Net;
using System.Net.Sockets;

namespace TouchSocket.Sockets
{
    /// <summary>
    /// One accepted connection; Id is its remote "address:port".
    /// </summary>
    public class SocketClient
    {
        public SocketClient(Socket socket)
        {
            MainSocket = socket;
            var remote = (IPEndPoint)socket.RemoteEndPoint;
            IP = remote.Address.ToString();
            Id = remote.ToString();
        }

        public Socket MainSocket { get; }

        public string IP { get; }

        public string Id { get; }

        /// <summary>
        /// Sends the whole buffer; a closed connection throws.
        /// </summary>
        public void Send(byte[] buffer)
        {
            lock (MainSocket)
            {
                MainSocket.Send(buffer);
            }
        }

        public void Close()
        {
            MainSocket.Close();
        }
    }

    /// <summary>
    /// A client that requests are sent through.
    /// </summary>
    public interface IWaitingClient<TClient>
    {
        TClient Client { get; }
    }

    public class WaitingClient<TClient> : IWaitingClient<TClient>
    {
        public WaitingClient(TClient client)
        {
            Client = client;
        }

        public TClient Client { get; }
    }
}
