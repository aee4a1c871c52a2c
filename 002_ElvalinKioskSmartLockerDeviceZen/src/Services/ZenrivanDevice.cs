/*
 * Runs a TCP control server for a networked RFID/lock board and presents it through the RFID and
 * lock device interfaces. Server callbacks keep the shared state current: a MAC-to-IP map of
 * boards that have come online, per-channel lock states, and a list of raw tag readings. Lock
 * calls either send a request to the first known board or, in "mock" mode, change local state;
 * their replies are built from the state held at the time of the call. An RFID scan follows a
 * fixed order: StartAsyncInventory clears the readings and launches inventory, and each EndRead
 * restarts it until StopAsyncInventory sets GracefulStop. EndRead then signals InventoryEvent, and
 * EnrollItemsAsyncScan collapses the readings into per-channel tag lists.
 */
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.SmartLocker.Device.Locks;
using Elvalin.Kiosk.SmartLocker.Device.Locks.Models;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Models.Configuration;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Newtonsoft.Json;
using SdkApi.Modules.Zenrivan.C001.Device;
using SdkApi.Modules.Zenrivan.C001.Device.Eumn;
using SdkApi.Modules.Zenrivan.C001.Device.Info.Rfid;
using SdkApi.Modules.Zenrivan.C001.Device.Msg;
using SdkApi.Modules.Zenrivan.C001.Device.Res;
using SdkApi.Share.Comm.CustomConvert;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Elvalin.Kiosk.SmartLocker.Device.Zenrivan.Services
{
    /// <summary>
    /// Each instance owns the server registered under its address:port key and subscribes its own
    /// handlers to that server's notifications.
    /// </summary>
    public class ZenrivanDevice : IRFIDDevice, ILockDevice
    {
        /// <summary>
        /// Shared by every instance, so at most one server exists per address:port key; a newer
        /// instance for the same key replaces the older one's server.
        /// </summary>
        static Dictionary<string, ZenrivanCtrlServer> RegistredServers = new();
        private ZenrivanCtrlServer Server { get; }
        public DeviceChannelInfo RFID { get; }
        public DeviceChannelInfo Lock { get; }
        public Action<string> CardReadEvent { get; set; }
        public int ScanInterval { get; set; }
        public int RestartInterval { get; set; }
        private IPlatformLogger Logger { get; }
        /// <summary>
        /// Used unless the constructor receives a port; the listen address and this port together
        /// form ServerKey.
        /// </summary>
        private int _serverPort = 5460;
        private string _serverAddress = IPAddress.Any.ToString();
        private List<ChannelInfo> RFIDChannels { get; set; } = new List<ChannelInfo>();
        private List<CykecoLockState> LockStates { get; set; } = new List<CykecoLockState>();
        /// <summary>
        /// Maps each board's MAC string to its latest IP; every outgoing request goes to the value
        /// that Devices.First() yields, so only one board is ever addressed.
        /// </summary>
        private readonly Dictionary<string, string> Devices = new Dictionary<string, string>();
        /// <summary>
        /// Raw readings pushed during an inventory, one entry per report and with duplicate EPCs
        /// kept; they are accessed under lock(FoundTags) because server callbacks add to the list
        /// while scans read and clear it.
        /// </summary>
        private List<RealTag> FoundTags = new List<RealTag>();

        public ZenrivanDevice(
            string address,
            int? port,
            DeviceChannelInfo[] channels,
            int scanInterval,
            int restartInterval,
            IPlatformLogger logger)
        {
            if (!string.IsNullOrEmpty(address))
                _serverAddress = "0.0.0.0";

            if (port.HasValue)
                _serverPort = port.Value;

            // Only the first channel of each type is used; a missing type becomes a zero-count
            // placeholder with Method "none", so later code can read Count and Method without null
            // checks.
            RFID = channels.FirstOrDefault(t => t.Type == DeviceControllerTypeEnum.RFID);
            Lock = channels.FirstOrDefault(t => t.Type == DeviceControllerTypeEnum.Lock);

            if (Lock == null)
                Lock = new DeviceChannelInfo { Count = 0, Method = "none", Type = DeviceControllerTypeEnum.Lock };

            if (RFID == null)
                RFID = new DeviceChannelInfo { Count = 0, Method = "none", Type = DeviceControllerTypeEnum.RFID };

            ScanInterval = scanInterval;
            RestartInterval = restartInterval;
            Logger = logger;

            // The old server for this key is stopped and disposed before a new one is created,
            // because two servers cannot hold the same port; any error during shutdown is ignored
            // so the replacement still goes ahead.
            if (RegistredServers.ContainsKey(ServerKey))
            {
                try
                {
                    RegistredServers[ServerKey].OnStop();
                    RegistredServers[ServerKey].Dispose();
                }
                catch { }

                RegistredServers.Remove(ServerKey);
            }

            RegistredServers.Add(ServerKey, new ZenrivanCtrlServer(_serverAddress, _serverPort));
            Server = RegistredServers[ServerKey];

            // Handlers are attached before OnStart so that no notification arrives without one.
            Server.dNotifyDeviceOnline += Server_dNotifyDeviceOnline;
            Server.dNotifyRFID += Server_dNotifyRFID;
            Server.dNotifyLockInitiative += Server_dNotifyLockInitiative;
            Server.dNotifyLock += Server_dNotifyLock;
            Server.dNotify485Lock += Server_dNotify485Lock;
            Server.dNotifyHF += Server_dNotifyHF;
            Server.dNotifyWeighReport += Server_dNotifyWeighReport;

            Server.OnStart();
            // Builds channel 1..RFID.Count as Offline and lock 1..Lock.Count as Close;
            // ScanChannels switches the channels Online once a board is known.
            SetChannels();
        }

        private string ServerKey => $"{_serverAddress}:{_serverPort}";


        /// <summary>
        /// Static, so it is shared by all instances; StartAsyncInventory and ScanBatchChannelsOld
        /// replace it with a fresh unsignalled event, which keeps a signal left over from an
        /// earlier scan from releasing a new wait.
        /// </summary>
        private static ManualResetEvent InventoryEvent = new(false);

        private void LogResp(string source, ResBase resp)
        {
            var message = $"[Zenrivan] Type: {source} Message: {JsonConvert.SerializeObject(resp)}";
            Logger.LogTrace(message);
        }

        /// <summary>
        /// A board reconnecting with the same MAC overwrites its IP, so Devices never holds a MAC
        /// twice.
        /// </summary>
        public void Server_dNotifyDeviceOnline(ResDevOnline obj)
        {
            LogResp("DeviceOnline", obj);
            State = DeviceStateEnum.Online;

            if (!Devices.ContainsKey(obj.MacStr))
            {
                Devices.Add(obj.MacStr, obj.DevIp);
            }
            else
            {
                Devices[obj.MacStr] = obj.DevIp;
            }
            ScanChannels();

            // In single-lock mode the board is asked for its lock status right away; the answer
            // arrives through Server_dNotifyLock and sets the local state.
            if (Lock.Method == "one")
            {
                Server.SendAsync(Devices.First().Value, new ReqGetLockStatus());
            }
        }

        private void Server_dNotifyRFID(ResRFID obj)
        {
            LogResp("NotifyRFID", obj);

            switch ((eRFID)obj.CmdTag)
            {
                // Inventory runs as a loop: each EndRead starts the next round after 200 ms. Only
                // after StopAsyncInventory has set GracefulStop does EndRead release the thread
                // waiting in ScanBatchChannels.
                case eRFID.EndRead:
                    {
                        Logger.LogDebug("Inventory ended");
                        if (GracefulStop)
                            InventoryEvent.Set();
                        else
                        {
                            Task.Delay(200).Wait();
                            LaunchAsyncInventory();
                        }
                        break;
                    }
                case eRFID.RealEpc:
                    {
                        ChannelInfo channel = null;

                        // In "all" mode every reading is checked against channel 1 whatever
                        // antenna it came from; in other modes the antenna number must match a
                        // channel id.
                        switch (RFID.Method)
                        {
                            case "all":
                                channel = RFIDChannels.FirstOrDefault(t => t.ChannelId == 1);
                                break;
                            default:
                                channel = RFIDChannels.FirstOrDefault(t => t.ChannelId == obj.SingleTag.antid);
                                break;
                        }
                        // A reading reported with a read count of 0 is counted as one read, so the
                        // sums in EnrollItemsAsyncScan count each report at least once.
                        if (obj.SingleTag.read == 0)
                            obj.SingleTag.read = 1;

                        // постоим отчет на основании полученного сигнала от 0 до -99
                        // поэтому, сконвертируем в отрицательное число
                        obj.SingleTag.rssi = -1 * obj.SingleTag.rssi;
                        // A reading whose channel cannot be found is logged and dropped; it never
                        // reaches FoundTags.
                        if (channel == null)
                        {
                            Logger.LogWarning($"Channel {obj.SingleTag.antid} not found");
                        }
                        else
                        {
                            lock (FoundTags)
                            {
                                FoundTags.Add(obj.SingleTag);
                            }
                        }
                    }
                    break;
            }
        }

        private void Server_dNotifyHF(ResHFCard obj)
        {
            LogResp("HF", obj);
            if (CardReadEvent != null)
                CardReadEvent(obj.IDNumStr);
        }

        /// <summary>
        /// Drives only the first lock. A value of 2 marks it Close, 1 marks it Open and stamps
        /// LastOpen, and any other value leaves it unchanged.
        /// </summary>
        private void SetSingleLockState(int state)
        {
            var channel = LockStates.FirstOrDefault();
            if (channel == null) return;

            lock (LockStates)
            {
                switch (state)
                {
                    case 2:
                        {
                            channel.Status = LockStatusEnum.Close;
                            break;
                        }
                    case 1:
                        {
                            channel.Status = LockStatusEnum.Open;
                            channel.LastOpen = DateTime.Now;
                            break;
                        }
                }
            }
        }

        private void Server_dNotifyLockInitiative(ResLockInitiative obj)
        {
            LogResp("NotifyLockInitiative", obj);
            // Maps the board's open flag to the 1/2 codes that SetSingleLockState expects.
            SetSingleLockState(obj.IsOpen ? 1 : 2);
        }

        private void Server_dNotifyLock(ResLock obj)
        {
            LogResp("NotifyLock", obj);
            // ElectLock is passed through as is, so it must use the same 1 = open, 2 = closed
            // codes.
            SetSingleLockState(obj.ElectLock);
        }

        private void Server_dNotify485Lock(Res485Lock obj)
        {
            LogResp("Notify485Lock", obj);
            lock (LockStates)
            {
                var channel = LockStates.FirstOrDefault(t => t.Channel == obj.LockNum);
                if (channel == null) return;

                // An Unlock notice marks the numbered lock Open. Any status reply marks it Close,
                // whatever it reports. Other commands and unknown lock numbers leave the state as
                // it is.
                switch (obj.LockCmd)
                {
                    case e485LockCmd.Unlock:
                        {
                            channel.Status = LockStatusEnum.Open;
                            channel.LastOpen = DateTime.Now;
                            break;
                        }
                    case e485LockCmd.GetLockStaus:
                        {
                            channel.Status = LockStatusEnum.Close;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Weigh reports are subscribed but nothing is done with them.
        /// </summary>
        private void Server_dNotifyWeighReport(ResWeighReportArg obj)
        {
        }

        /// <summary>
        /// Becomes true after the first device-online notification; no shown code sets State back
        /// to another value.
        /// </summary>
        public bool IsReady => State == DeviceStateEnum.Online;
        public DeviceStateEnum State { get; set; }

        /// <summary>
        /// The reply bytes are [0, channelId, status]; for example, channel 3 with status Open
        /// gives [0, 3, (byte)Open]. An unknown channel reports Unknown, and channel ids above 255
        /// wrap when cast to byte.
        /// </summary>
        private SingleLockResponse GetResponse(int channelId)
        {
            CykecoLockState lockState = LockStates.FirstOrDefault(t => t.Channel == channelId);
            LockMessage message = new LockMessage()
            {
                MessageType = MessageType.OpenLock,
                BoardId = 0,
                Data = new byte[] { 0, (byte)channelId, (byte)(lockState?.Status ?? LockStatusEnum.Unknown) }
            };
            return new SingleLockResponse(message.Message());
        }

        /// <summary>
        /// Carries no per-lock data, only a zero byte, so callers learn the message type but no
        /// outcome.
        /// </summary>
        private LockResponse GetStateResponse(MessageType messageType)
        {
            LockMessage message = new LockMessage()
            {
                MessageType = messageType,
                BoardId = 0,
                Data = new byte[] { 0 }
            };
            return new LockResponse(message.Message());
        }

        /// <summary>
        /// Only the local state changes; no request is sent to the board, and an unknown channel
        /// yields a reply with status Unknown.
        /// </summary>
        public SingleLockResponse CloseLock(int channelId)
        {
            var channel = LockStates.FirstOrDefault(t => t.Channel == channelId);
            channel?.Status = LockStatusEnum.Close;

            return GetResponse(channelId);
        }

        public LockStatusEnum GetState(int channelId)
        {
            var channel = LockStates.FirstOrDefault(t => t.Channel == channelId);
            // Unknown marks a channel that does not exist.
            if (channel == null)
                return LockStatusEnum.Unknown;

            return channel.Status;
        }

        public LockResponse OpenAllLocks()
        {
            // With no board online there is nobody to send to, and the reply says so.
            if (Devices.Count == 0 && Lock.Method != "mock") return new LockResponse(new byte[0]);

            // Methods other than "mock", "one" and "485", such as the "none" placeholder, send
            // nothing but still get the OpenAllLocks reply. For real boards the local states
            // change only when notifications arrive later.
            switch (Lock.Method)
            {
                case "mock":
                    {
                        foreach (var channel in LockStates)
                        {
                            channel.Status = LockStatusEnum.Open;
                        }
                        break;
                    }
                case "one":
                    {
                        Server.SendAsync(Devices.First().Value, new ReqOpenLock() { });
                        break;
                    }
                case "485":
                    {
                        Server.SendAsync(Devices.First().Value, new Req485LockAllOpen());
                        break;
                    }
            }

            return GetStateResponse(MessageType.OpenAllLocks);
        }

        /// <summary>
        /// An unknown channel is answered with Unknown before the board check. With no board online
        /// and not in mock mode, the reply is empty.
        /// </summary>
        public SingleLockResponse OpenLock(int channelId)
        {
            var channel = LockStates.FirstOrDefault(t => t.Channel == channelId);
            if (channel == null) return GetResponse(channelId);
            if (Devices.Count == 0 && Lock.Method != "mock") return new SingleLockResponse(new byte[0]);

            switch (Lock.Method)
            {
                case "mock":
                    {
                        channel.Status = LockStatusEnum.Open;
                        break;
                    }
                case "one":
                    {
                        // The single-lock request has no lock number, so any channel id opens the
                        // same lock.
                        Server.SendAsync(Devices.First().Value, new ReqOpenLock() { });
                        break;
                    }
                case "485":
                    {
                        Server.SendAsync(Devices.First().Value, new Req485LockOpen() { LockNum = (byte)channel.Channel });
                        break;
                    }
            }

            // Built from the state at this moment, so for a real board the reply still shows the
            // previous status until a notification updates it.
            return GetResponse(channelId);
        }

        /// <summary>
        /// The single-lock replies are discarded; the caller gets only an OpenFewLocks message with
        /// no per-lock results.
        /// </summary>
        public LockResponse OpenLock(int[] channelId)
        {
            foreach (var c in channelId)
            {
                OpenLock(c);
            }

            return GetStateResponse(MessageType.OpenFewLocks);
        }

        public AllLockResponse ReadAllLocks()
        {
            // A leading zero, then the configured lock count, followed by one status byte per
            // lock.
            List<byte> data = new() { 0, (byte)Lock.Count };

            // For example, Lock.Count 2 with the states Close and Open gives [0, 2, (byte)Close,
            // (byte)Open]; SetChannels keeps the list length equal to Lock.Count.
            foreach (var ch in LockStates)
            {
                data.Add((byte)ch.Status);
            }

            LockMessage message = new LockMessage()
            {
                MessageType = MessageType.ReadAllLocks,
                BoardId = 0,
                Data = data.ToArray()
            };

            return new AllLockResponse(message.Message());
        }
        // RFID
        public TagInfo[] GetChannelInventory(int channelId)
        {
            // Returns the channel's current tag array, which the last enrollment or
            // SetChannelInventory replaced, or an empty array for an unknown channel id.
            lock (RFIDChannels)
            {
                var channel = RFIDChannels.FirstOrDefault(t => t.ChannelId == channelId);
                if (channel != null)
                {
                    return channel.Tags;
                }
                else
                    return new TagInfo[] { };
            }
        }

        public ChannelInfo GetChannel(int channelId)
        {
            lock (RFIDChannels)
            {
                // Returns null when no channel has this id.
                return RFIDChannels.FirstOrDefault(t => t.ChannelId == channelId);
            }
        }

        /// <summary>
        /// The order matters: StopAsyncInventory sets GracefulStop before the board's final
        /// EndRead, so that EndRead signals InventoryEvent instead of starting another round. If
        /// the signal does not come within 25 s, the readings gathered so far are enrolled anyway.
        /// </summary>
        public void ScanBatchChannels()
        {
            var result = StartAsyncInventory();
            if (!result) return;
            Task.Delay(ScanInterval).Wait();
            StopAsyncInventory();

            InventoryEvent.WaitOne(25000);

            EnrollItemsAsyncScan();
        }

        public void ScanBatchChannelsOld()
        {
            // Runs one fixed-length inventory instead of the start/stop loop, and keeps the first
            // reading of each EPC rather than the strongest.
            if (Devices.Count == 0) return;

            lock (FoundTags) FoundTags.Clear();
            InventoryEvent = new ManualResetEvent(false);

            switch (RFID.Method)
            {
                case "mock": return;
                case "all":
                default:
                    {
                        // ReadTimes is the interval in whole seconds, so 5000 ms gives 5 and 1999
                        // ms gives 1.
                        Server.SendAsync(Devices.First().Value, new ReqRfidInventory() { ReadTimes = (byte)(ScanInterval / 1000) });
                        InventoryEvent.WaitOne(25000);
                        switch (RFID.Method)
                        {
                            case "all":
                                {
                                    var channel = RFIDChannels.FirstOrDefault();
                                    if (channel != null)
                                    {
                                        // Each distinct EPC keeps only its first reading, with a
                                        // read count of at least 1, and all of them go to the
                                        // first channel.
                                        var Tags = FoundTags.Select(t => t.epc).Distinct();
                                        var list = new List<TagInfo>();

                                        foreach (var epc in Tags)
                                        {
                                            list.Add(FoundTags.Where(t => t.epc == epc).Select(t => new TagInfo { Epc = t.epc, Antenna = t.antid, ReadCount = t.read > 0 ? t.read : 1, Rssi = t.rssi }).First());
                                        }

                                        channel.Tags = list.ToArray();
                                    }
                                    return;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                    break;
            }

            // Other methods group by antenna: each channel gets the first reading of each EPC seen
            // on its antenna, so one EPC can appear on several channels.
            foreach (var ch in RFIDChannels)
            {
                var channelTags = FoundTags.Where(t => t.antid == ch.ChannelId).Select(t => t.epc).Distinct();
                var list = new List<TagInfo>();

                foreach (var epc in channelTags)
                {
                    list.Add(FoundTags.Where(t => t.epc == epc).Select(t => new TagInfo { Epc = t.epc, Antenna = t.antid, ReadCount = t.read > 0 ? t.read : 1, Rssi = t.rssi }).First());
                }

                ch.Tags = list.ToArray();
            }
        }

        /// <summary>
        /// RFID channels are usable once a board has come online (nothing marks it gone later), and
        /// always in mock mode.
        /// </summary>
        public void ScanChannels()
        {
            lock (RFIDChannels)
            {
                var online = RFID.Method == "mock" || Devices.Count > 0;
                foreach (var channel in RFIDChannels)
                {
                    channel.State = online ? RfidChannelStateEnum.Online : RfidChannelStateEnum.Offline;
                }
            }
        }

        /// <summary>
        /// An unknown channel id is ignored; otherwise the channel's whole tag array is replaced,
        /// not merged.
        /// </summary>
        public void SetChannelInventory(int channelId, TagInfo[] tags)
        {
            lock (RFIDChannels)
            {
                var channel = RFIDChannels.FirstOrDefault(t => t.ChannelId == channelId);
                if (channel != null)
                {
                    channel.Tags = tags;
                }
            }
        }

        /// <summary>
        /// Channel and lock numbering starts at 1. Rebuilding clears all previous tags and lock
        /// states, so every lock starts as Close.
        /// </summary>
        private void SetChannels()
        {
            lock (RFIDChannels)
            {
                RFIDChannels.Clear();
                for (int i = 0; i < RFID.Count; i++)
                {
                    RFIDChannels.Add(new ChannelInfo { ChannelId = i + 1, State = RfidChannelStateEnum.Offline });
                }
            }

            lock (LockStates)
            {
                LockStates.Clear();
                for (int i = 0; i < Lock.Count; i++)
                {
                    LockStates.Add(new CykecoLockState { Channel = i + 1, Status = LockStatusEnum.Close });
                }
            }
        }

        /// <summary>
        /// Turns the raw readings into one TagInfo per EPC, assigns the tags to channels, and
        /// empties FoundTags for the next scan, all under one lock.
        /// </summary>
        public void EnrollItemsAsyncScan()
        {
            lock (FoundTags)
            {
                List<TagInfo> Tags = new List<TagInfo>();
                var epcs = FoundTags.Select(t => t.epc).Distinct();
                RealTag[] readings;
                TagInfo FinalTag;
                foreach (var epc in epcs)
                {
                    readings = FoundTags.Where(t => t.epc == epc).ToArray();
                    // The RSSI values were negated on arrival, so the largest value is the
                    // strongest signal: -45 beats -70. On a tie, the earliest reading wins.
                    int max = readings.Max(t => t.rssi);
                    var strongest = readings.First(t => t.rssi == max);
                    // For example, readings (antenna 1, -60, 2 reads), (antenna 2, -45, 1) and
                    // (antenna 2, -50, 3) give antenna 2, RSSI -45 and ReadCount 4. Only reads
                    // from the strongest antenna are counted, and the timestamp is the enrollment
                    // time.
                    FinalTag = new TagInfo()
                    {
                        Antenna = strongest.antid,
                        Epc = strongest.epc,
                        FirstseenTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                        Rssi = strongest.rssi,
                        ReadCount = readings.Where(t => t.antid == strongest.antid).Sum(t => t.read)
                    };
                    Tags.Add(FinalTag);
                }

                ChannelInfo channel;

                // Because each EPC has a single strongest antenna, outside "all" mode a tag lands
                // on at most one channel. A channel with no matching tags receives an empty array,
                // which clears its previous tags.
                switch (RFID.Method)
                {
                    case "all":
                        channel = RFIDChannels.FirstOrDefault();
                        if (channel != null)
                        {
                            channel.Tags = Tags.ToArray();
                        }
                        break;
                    default:
                        foreach (var ch in RFIDChannels)
                        {
                            ch.Tags = Tags
                                .Where(t => t.Antenna == ch.ChannelId)
                                .ToArray();
                        }
                        break;
                }

                FoundTags.Clear();
            }
        }

        /// <summary>
        /// Set by StopAsyncInventory and cleared by StartAsyncInventory; the EndRead handler reads
        /// it to choose between restarting inventory and signalling InventoryEvent.
        /// </summary>
        private bool GracefulStop { get; set; }

        private void LaunchAsyncInventory()
        {
            Logger.LogDebug("Launching rfid inventory");

            try
            {
                // In "all" mode a plain inventory request is sent; otherwise every configured
                // channel id is passed as an antenna number.
                switch (RFID.Method)
                {
                    case "all":
                        {
                            Server.SendAsync(Devices.First().Value, new ReqRfidInventory() { ReadTimes = (byte)RestartInterval });
                            break;
                        }
                    default:
                        {
                            // Channel n is antenna n. ReadTime is cast to a byte, so RestartInterval
                            // above 255 wraps.
                            Server.SendAsync(Devices.First().Value, new ReqRfidMoreAntInventory() { ReadTime = (byte)RestartInterval, AntNum = RFIDChannels.Select(t => (byte)t.ChannelId).ToArray() });
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // A failed send, including Devices.First() throwing when no board is known, is
                // retried after 1 s on a pool thread. The retry repeats until a send succeeds and
                // does not check GracefulStop.
                Logger.LogError("Failed to launch inventory: " + ex.GetFullMessage());
                Task.Delay(1000).Wait();
                Task.Run(() =>
                {
                    LaunchAsyncInventory();
                });
            }
        }

        public bool StartAsyncInventory()
        {
            // GracefulStop is cleared before the board check, so a scan that returns false also
            // leaves the flag unset.
            GracefulStop = false;
            if (Devices.Count == 0) return false;
            // The list is cleared before launching so readings from a previous scan are not
            // enrolled again; late pushes of that scan are added under the same lock.
            lock (FoundTags) FoundTags.Clear();
            // A fresh event per scan means a Set left over from the previous scan cannot end this
            // scan's wait early.
            InventoryEvent = new ManualResetEvent(false);
            LaunchAsyncInventory();

            return true;
        }

        public bool StopAsyncInventory()
        {
            Logger.LogDebug("Stopping rfid inventory");
            // The flag must be set before the stop request is sent, so that the EndRead it
            // triggers ends the loop.
            GracefulStop = true;
            if (Devices.Count == 0) return false;
            Server.SendAsync(Devices.First().Value, new ReqRfidStopInventory());

            return true;
        }
    }
}
