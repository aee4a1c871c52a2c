/*
 * Accepts TCP connections from C001 boards and reads each one on its own long-running task,
 * passing the received bytes to a CkCustomDataHandlingAdapter that calls Dispatch once per frame.
 * Dispatch stores the board's cabinet number and serial in that connection's ClientInfo, rebuilds
 * the frame as a ReqBase, answers heartbeats and raises the event for the frame's command type.
 * SendAsync looks up the same ClientInfo by key and stamps its stored cabinet and serial onto
 * outgoing frames. Until a board has sent a frame, those values are 0 and four zero bytes. The
 * clients dictionary is shared by the accept loop, every receive task and every sender.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Res;
using SdkApi.Share.Comm.CustomConvert;
using TouchSocket.Sockets;

namespace SdkApi.Modules.Zenrivan.C001.Device
{
    /// <summary>
    /// TCP server the C001 boards connect to. Each board is known by its connection's
    /// "address:port", which its reports carry as DevIp and SendAsync takes. Events are raised on
    /// the board's receive thread.
    /// </summary>
    public class ZenrivanCtrlServer : IDisposable
    {
        private readonly TcpListener listener;

        /// <summary>
        /// Keyed by SocketClient.Id. An entry is added when a connection opens and removed when its
        /// receive loop ends.
        /// </summary>
        private readonly ConcurrentDictionary<string, ClientInfo> clients = new ConcurrentDictionary<string, ClientInfo>();

        public event Action<ResDevOnline> dNotifyDeviceOnline;
        public event Action<ResRFID> dNotifyRFID;
        public event Action<ResLockInitiative> dNotifyLockInitiative;
        public event Action<ResLock> dNotifyLock;
        public event Action<Res485Lock> dNotify485Lock;
        public event Action<ResHFCard> dNotifyHF;
        public event Action<ResWeighReportArg> dNotifyWeighReport;

        public ZenrivanCtrlServer(string address, int port)
        {
            listener = new TcpListener(IPAddress.Parse(address), port);
        }

        public void OnStart()
        {
            listener.Start();
            // The accept loop runs in the background, so OnStart returns at once.
            Task.Run(AcceptBoards);
        }

        public void OnStop()
        {
            // Stopping the listener makes AcceptSocketAsync throw, which ends AcceptBoards.
            // Closing each socket ends its receive loop, whose finally also removes the entry.
            listener.Stop();
            foreach (var client in clients.Values)
            {
                client.waitClient.Client.Close();
            }
            clients.Clear();
        }

        public void Dispose()
        {
            OnStop();
            listener.Dispose();
        }

        /// <summary>
        /// Packs the request and sends it to the board with this key; an unknown key or a broken
        /// connection throws here.
        /// </summary>
        public Task SendAsync(string ip, ReqBase request)
        {
            if (!clients.TryGetValue(ip, out var client))
                throw new InvalidOperationException($"No board is connected as {ip}");

            // SendPacked runs first to fill CmdData. Cabinet and serial are then overwritten with
            // the ones last seen from the board, so any values the caller set are replaced.
            request.SendPacked();
            request.CabinetNum = client.CabinetNum;
            request.SerialNum = client.SerialNum;
            // The send is synchronous and the returned task is already complete, so send errors
            // throw from this call rather than through the task.
            client.waitClient.Client.Send(request.FrameData);
            return Task.CompletedTask;
        }

        private async Task AcceptBoards()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = await listener.AcceptSocketAsync();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                // LongRunning because Receive blocks on socket.Receive for as long as the
                // connection lives.
                _ = Task.Factory.StartNew(() => Receive(socket), TaskCreationOptions.LongRunning);
            }
        }

        private void Receive(Socket socket)
        {
            var client = new SocketClient(socket);
            // Cabinet 0 and an all-zero serial stand until the board's first frame reaches
            // Dispatch.
            var info = new ClientInfo { IpAddress = client.Id, SerialNum = new byte[4], waitClient = new WaitingClient<SocketClient>(client) };
            // The indexer replaces any entry that has the same Id.
            clients[client.Id] = info;
            var adapter = new CkCustomDataHandlingAdapter { Received = request => Dispatch(info, request) };
            var buffer = new byte[4096];
            try
            {
                int read;
                // A return of 0 means the peer closed the connection and ends the loop. Only the
                // first read bytes are handed on, so leftovers from earlier reads in the reused
                // buffer are not parsed.
                while ((read = socket.Receive(buffer)) > 0)
                {
                    adapter.ReceivedInput(buffer, read);
                }
            }
            catch (Exception)
            {
                // The board or the server closed the connection.
            }
            finally
            {
                // Removes only this connection's entry, whether the loop ended normally or by an
                // exception.
                clients.TryRemove(client.Id, out _);
                socket.Close();
            }
        }

        /// <summary>
        /// Builds the report for one frame and raises its event.
        /// </summary>
        private void Dispatch(ClientInfo info, CkRequestInfo request)
        {
            var frame = request.Frame.ToArray();
            // Order holds the cabinet at 0, the serial at 1–4, then type, tag and result,
            // following the header in the ReqBase layout. Every frame refreshes the cabinet and
            // serial that SendAsync uses.
            info.CabinetNum = request.Order[0];
            info.SerialNum = request.Order.Skip(1).Take(4).ToArray();
            // Drops the last two bytes of Body, the place the Crc16 takes in the frame layout. A
            // Body shorter than two bytes gives an empty CmdData, because Take with a negative
            // count returns nothing.
            var received = new ReqBase
            {
                CmdType = (eCmdType)request.Order[5],
                CmdTag = request.Order[6],
                Result = request.Order[7],
                CabinetNum = info.CabinetNum,
                SerialNum = info.SerialNum,
                CmdData = request.Body.Take(request.Body.Length - 2).ToArray()
            };
            var ip = info.IpAddress;

            // Case order matters: the guarded Lock case must come before the plain one, or
            // NotifyStatus frames would reach dNotifyLock. HFCard and Weigh frames with other
            // tags, and types not listed, raise nothing.
            switch (received.CmdType)
            {
                case eCmdType.Online:
                    // Some reports parse the whole frame, others the cut-down ReqBase.
                    var online = new ResDevOnline(frame) { DevIp = ip };
                    // The serial is kept as hex text, for example bytes 01 02 0A FF become
                    // "01020AFF" if Bytes2HexStr writes uppercase pairs.
                    info.DevSn = DataConverts.Bytes2HexStr(info.SerialNum);
                    info.DevMac = online.MacStr;
                    info.DevType = DataConverts.Bytes_To_ASCII(online.DevType);
                    dNotifyDeviceOnline?.Invoke(online);
                    break;
                case eCmdType.HartBeat:
                    // Discarding the task loses nothing because it is already complete. A failed
                    // send throws out of Dispatch itself.
                    SendAsync(ip, new ReqHeartBeat());
                    break;
                case eCmdType.RFID:
                    dNotifyRFID?.Invoke(new ResRFID(frame) { DevIp = ip });
                    break;
                case eCmdType.Lock when received.CmdTag == (byte)eLock.NotifyStatus:
                    // A first data byte of 1 means open. Empty CmdData makes the index throw.
                    dNotifyLockInitiative?.Invoke(new ResLockInitiative(received, ip) { IsOpen = received.CmdData[0] == 1 });
                    break;
                case eCmdType.Lock:
                    dNotifyLock?.Invoke(new ResLock(frame) { DevIp = ip });
                    break;
                case eCmdType.Rs485Lock:
                    // The tag doubles as the lock command and the first data byte is the lock
                    // number.
                    dNotify485Lock?.Invoke(new Res485Lock(received, ip) { LockCmd = (e485LockCmd)received.CmdTag, LockNum = received.CmdData[0] });
                    break;
                case eCmdType.HFCard when received.CmdTag == (byte)eHFCard.NotifyIdCardNum:
                    dNotifyHF?.Invoke(new ResHFCard(received, ip) { IDNumByte = received.CmdData });
                    break;
                case eCmdType.Weigh when received.CmdTag == (byte)eWeigh.ReportWeightArg:
                    dNotifyWeighReport?.Invoke(new ResWeighReportArg(received, ip));
                    break;
            }
        }
    }
}
