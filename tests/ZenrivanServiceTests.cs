using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Locks;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Zenrivan;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using KioskHost;
using Xunit;
using ZenrivanBoardStandIn;

// The device tests wait on sockets and timers; run one class at a time so they are not starved.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elvalin.Kiosk.Tests
{
    /// <summary>
    /// SmartKioskZenrivanService as the example host runs it, against the board stand-in.
    /// </summary>
    public class ZenrivanServiceTests : HostTests
    {
        /// <summary>
        /// Used as the first board's serial number and as the suffix of its per-device settings
        /// keys in Start.
        /// </summary>
        private const string Serial = "ZR-T";

        internal static PlatformHost StartHost(string service, string devices, string devicesSettings = "")
        {
            // Each host gets its own temporary directory, so files written for one test are not
            // read by another.
            var dir = Directory.CreateTempSubdirectory().FullName;
            // The doubled braces become literal braces, and devicesSettings is pasted raw into the
            // Devices object. For example, "\"Timeout.ZR-T\":\"300\"" gives
            // "Devices":{"Timeout.ZR-T":"300"}, and an empty string gives an empty object.
            File.WriteAllText(Path.Combine(dir, "settings.json"),
                $"{{\"Platform\":{{\"Kiosk\":{{\"UseMock\":\"0\",\"RFID.MinimumRSSI\":\"-70\"}},\"Devices\":{{{devicesSettings}}}}}}}");
            File.WriteAllText(Path.Combine(dir, "devices.json"), devices);
            var host = new PlatformHost(service, Path.Combine(dir, "settings.json"), Path.Combine(dir, "devices.json"));
            // Adds the host to the base class's Started collection.
            Started.Add(host);
            return host;
        }

        private static string Board(string serial, int port, string rfid, string locks, int rfidCount = 3)
            => $"{{\"Name\":\"Board\",\"Address\":\"127.0.0.1\",\"BoardAddress\":{port},\"SerialNumber\":\"{serial}\",\"Channels\":[" +
               $"{{\"Type\":\"RFID\",\"Count\":{rfidCount},\"Method\":\"{rfid}\"}},{{\"Type\":\"Lock\",\"Count\":2,\"Method\":\"{locks}\"}}]}}";

        /// <summary>
        /// Only the board with serial Serial gets a Timeout of 300 and a RestartInterval of 5. A
        /// second board such as "ZR-2" has no keys here.
        /// </summary>
        private static PlatformHost Start(params string[] boards)
            => StartHost("Device.Zenrivan", $"[{string.Join(",", boards)}]", $"\"Timeout.{Serial}\":\"300\",\"RestartInterval.{Serial}\":\"5\"");

        private static PlatformHost Start(int port, string rfid, string locks, int rfidCount = 3) => Start(Board(Serial, port, rfid, locks, rfidCount));

        /// <summary>
        /// The condition runs at least once. If it stays false, the assertion fails with the given
        /// message about 30 seconds after the call, and it is checked again every 50 ms. Exceptions
        /// thrown by the condition are not caught.
        /// </summary>
        internal static void Eventually(Func<bool> condition, string what)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, what);
                Thread.Sleep(50);
            }
        }

        private static ZenrivanBoard Connect(PlatformHost host, int port, int rs485Locks, params BoardTag[] tags)
        {
            // Counts Ready devices. The baseline is taken before connecting, so with two boards
            // the second Connect waits for its own board rather than seeing the first one as
            // ready. The cast throws if any device is not a ZenrivanDeviceInfo.
            int Ready() => ((DeviceInfo[])host.Run("GetDevices")).Cast<ZenrivanDeviceInfo>().Count(d => d.Status == DeviceStatusEnum.Ready);
            var ready = Ready();
            var board = new ZenrivanBoard { Rs485Locks = rs485Locks };
            board.Tags.AddRange(tags);
            board.Connect("127.0.0.1", port);
            Eventually(() => Ready() > ready, "the board did not come online");
            return board;
        }

        private static DeviceStatusInfo State(PlatformHost host) => (DeviceStatusInfo)host.Run("GetDeviceState", Serial);

        /// <summary>
        /// Single() requires the host to hold exactly one device, so this helper fits only the
        /// one-board tests.
        /// </summary>
        private static ChannelStateInfo[] Channels(PlatformHost host, DeviceControllerTypeEnum type)
            => ((DeviceStateRequest)host.Run("EnrollDeviceState")).Devices.Single().Channels.Where(c => c.DeviceType == type).ToArray();

        /// <summary>
        /// Orders channels by number and removes repeated EPCs within a channel before sorting. A
        /// channel that read E1 twice therefore compares equal to ["E1"].
        /// </summary>
        private static string[][] Epcs(EnrollItemsRequest request)
            => request.Channels.OrderBy(c => c.Channel).Select(c => c.UIDs.Select(u => u.Epc).Distinct().OrderBy(e => e).ToArray()).ToArray();

        /// <summary>
        /// Duplicate parameter keys would make ToDictionary throw before the call is made.
        /// </summary>
        internal static void Act(PlatformHost host, string serial, string action, params (string Key, string Value)[] parameters)
            => host.Run("PerformAction", new { SerialNumber = serial, Action = action, Parameters = parameters.ToDictionary(p => p.Key, p => p.Value) });

        /// <summary>
        /// Adds E1 to channel 1 and E2 to channel 2 (an empty epc adds nothing), moves E1 to
        /// moveTo and removes E2 and an absent E9, each with the parameter names GetDeviceConfig
        /// offers; returns the channels offered for AddTag.
        /// </summary>
        internal static string[] EditMockTags(PlatformHost host, string serial, int moveTo)
        {
            // Fetches the config again on every call, so parameter values reflect the tags as they
            // stand after the earlier actions.
            DeviceAction Offered(string name) => ((DeviceConfigInfo)host.Run("GetDeviceConfig", serial)).Configs[0].Actions.Single(a => a.Name == name);

            var add = Offered("AddTag");
            Act(host, serial, "AddTag", (add.Params[0].Name, "1"), (add.Params[1].Name, "E1"));
            Act(host, serial, "AddTag", (add.Params[0].Name, "2"), (add.Params[1].Name, "E2"));
            // An empty EPC; the assertion below expects it to leave the tag list unchanged.
            Act(host, serial, "AddTag", (add.Params[0].Name, "2"), (add.Params[1].Name, ""));
            Assert.Equal(new[] { "E1", "E2" }, Offered("RemoveTag").Params[0].Values.Select(v => v.Key));

            var move = Offered("MoveTag");
            Act(host, serial, "MoveTag", (move.Params[0].Name, moveTo.ToString()), (move.Params[1].Name, "E1"));
            Act(host, serial, "RemoveTag", (Offered("RemoveTag").Params[0].Name, "E2"));
            // E9 was never added. The test needs this call to return, and then only checks that E1
            // is left.
            Act(host, serial, "RemoveTag", (Offered("RemoveTag").Params[0].Name, "E9"));
            Assert.Equal(new[] { "E1" }, Offered("RemoveTag").Params[0].Values.Select(v => v.Key));
            // The AddTag channel parameter's values, which callers compare with the configured
            // RFID channels.
            return add.Params[0].Values.Select(v => v.Key).ToArray();
        }

        [Fact]
        public void ServiceIsSetUpStartedAndStopped()
        {
            var host = Start(ZenrivanSdkTests.FreePort(), "mock", "mock");

            var device = Assert.IsType<ZenrivanDeviceInfo>(Assert.Single((DeviceInfo[])host.Run("GetDevices")));
            Assert.Equal((Serial, "Board", "Zenrivan"), (device.SerialNumber, device.Name, device.Type));

            // SetDevices replaces the board list: afterwards only A1 and B1 are listed, and the
            // first board is gone.
            host.Run("SetDevices", new[]
            {
                new { Name = "A", Address = "127.0.0.1", BoardAddress = ZenrivanSdkTests.FreePort(), SerialNumber = "A1", Channels = new[] { new { Type = "RFID", Count = 1, Method = "mock" } } },
                new { Name = "B", Address = "127.0.0.1", BoardAddress = ZenrivanSdkTests.FreePort(), SerialNumber = "B1", Channels = new[] { new { Type = "RFID", Count = 1, Method = "mock" } } }
            });
            Assert.Equal(new[] { "A1", "B1" }, ((DeviceInfo[])host.Run("GetDevices")).Select(d => d.SerialNumber));

            host.Run("StopService");
            // After StopService, starting enrolment is expected to fail and return false.
            Assert.False((bool)host.Run("EnrollStart"));
        }

        [Fact]
        public void EnrollItemsPutsEachTagOnItsStrongestAntenna()
        {
            var port = ZenrivanSdkTests.FreePort();
            // "ant" keeps the antenna of each read. The settings set RFID.MinimumRSSI to -70.
            var host = Start(port, "ant", "485");
            using var board = Connect(host, port, 2,
                new BoardTag("E1", 1, 60), new BoardTag("E1", 2, 40), new BoardTag("E2", 3, 50), new BoardTag("E3", 4, 30));

            var items = (EnrollItemsRequest)host.Run("EnrollItems");
            // E1 is seen on antennas 1 and 2 with 60 and 40, which the test expects back as -60
            // and -40. -40 is stronger, so E1 lands on channel 2 only and channel 1 stays empty.
            // E3 on antenna 4 has no channel, because only three RFID channels are configured.
            Assert.Equal(new[] { new string[0], new[] { "E1" }, new[] { "E2" } }, Epcs(items));
            Assert.All(items.Channels, c => Assert.Equal(Serial, c.DeviceSerialNumber));
            Assert.Equal(-40, items.Channels[1].UIDs.Single().Rssi);

            board.Tags.Add(new BoardTag("E4", 1, 45));
            Act(host, Serial, "Refresh");
            // The Refresh event is expected to name the newly added E4.
            Assert.Contains("Tags: E4", State(host).Events[0].Message);

            var allPort = ZenrivanSdkTests.FreePort();
            var allHost = Start(allPort, "all", "485");
            using var allBoard = Connect(allHost, allPort, 2, board.Tags.ToArray());
            // The "all" method puts every tag on channel 1, including E3 from antenna 4.
            Assert.Equal(new[] { new[] { "E1", "E2", "E3", "E4" }, new string[0], new string[0] }, Epcs((EnrollItemsRequest)allHost.Run("EnrollItems")));
        }

        [Fact]
        public void ContinuousEnrolmentCombinesOrKeepsTheLatestRead()
        {
            var port = ZenrivanSdkTests.FreePort();
            var host = Start(port, "ant", "485");
            using var board = Connect(host, port, 2, new BoardTag("E1", 1, 40), new BoardTag("E2", 2, 40));

            Assert.True((bool)host.Run("EnrollStart"));
            var seen = new List<string>();
            Eventually(() =>
            {
                // Deltas are added up across polls, since each call returns only what is new since
                // the last one.
                seen.AddRange(((EnrollItemsRequest)host.Run("EnrollDelta")).Channels.SelectMany(c => c.UIDs).Select(u => u.Epc));
                return seen.Count >= 2;
            }, "the tags were not enrolled");
            Assert.Equal(new[] { "E1", "E2" }, seen.OrderBy(e => e));
            // With both tags already delivered, a further delta is expected to be empty.
            Assert.Empty(((EnrollItemsRequest)host.Run("EnrollDelta")).Channels);
            // In the default combining mode, EnrollStop returns every tag read during the session
            // on its own channel.
            Assert.Equal(new[] { new[] { "E1" }, new[] { "E2" }, new string[0] }, Epcs((EnrollItemsRequest)host.Run("EnrollStop")));
            host.Run("StopService");
            host.Run("StartService");

            // Set after the restart, so it applies to the sessions started below.
            host.Run("SetDeviceConfig", new { SerialNumber = Serial, Parameters = new[] { new { Key = "CombineTags", Value = false } } });
            bool Read() => ((EnrollItemsRequest)host.Run("EnrollDelta")).Channels.Length > 0;
            // The board pushes its tags once per session and each poll keeps only its latest read,
            // so once the tags were read a later, empty read replaces them and the session ends
            // without them. A session whose read was not caught in time is started again.
            Eventually(() =>
            {
                Assert.True((bool)host.Run("EnrollStart"));
                var until = DateTime.Now.AddSeconds(2);
                var read = false;
                while (!(read = Read()) && DateTime.Now < until) Thread.Sleep(20);
                if (read) Eventually(() => !Read(), "the latest read was not replaced");
                var latest = (EnrollItemsRequest)host.Run("EnrollStop");
                if (read) Assert.All(latest.Channels, c => Assert.Empty(c.UIDs));
                return read;
            }, "the tags were not read");
        }

        [Theory]
        [InlineData("485")]
        [InlineData("one")]
        public void LocksOpenOnTheBoardAndFollowItsReports(string method)
        {
            var port = ZenrivanSdkTests.FreePort();
            var host = Start(port, "ant", method);
            using var board = Connect(host, port, method == "485" ? 2 : 0);
            var channel = method == "485" ? 2 : 1;

            Act(host, Serial, "Open", ("channelId", channel.ToString()));
            Eventually(() => Channels(host, DeviceControllerTypeEnum.Lock)[channel - 1].State == (int)LockStatusEnum.Open, "the lock did not open");
            // The test expects the board to receive a frame of type 0x0D for "485", or 0x01
            // otherwise, each with tag 0x01.
            Assert.Contains(board.Received, f => f.Type == (method == "485" ? 0x0D : 0x01) && f.Tag == 0x01);

            board.CloseLock(channel);
            Eventually(() => Channels(host, DeviceControllerTypeEnum.Lock)[channel - 1].State == (int)LockStatusEnum.Close, "the lock did not close");
            // Channel 9 is beyond the two configured locks; the test needs the call to return.
            Act(host, Serial, "Open", ("channelId", "9"));
        }

        [Fact]
        public void MockLocksOpenAndCloseInSoftware()
        {
            var host = Start(ZenrivanSdkTests.FreePort(), "mock", "mock");

            Act(host, Serial, "Open", ("channelId", "2"));
            // Opening lock 2 in mock mode changes only that lock and needs no board.
            Assert.Equal(new[] { (int)LockStatusEnum.Close, (int)LockStatusEnum.Open }, Channels(host, DeviceControllerTypeEnum.Lock).Select(c => c.State));
            Act(host, Serial, "Close", ("channelId", "2"));
            // Channel 7 does not exist; afterwards both locks are expected to be closed.
            Act(host, Serial, "Close", ("channelId", "7"));
            Assert.All(Channels(host, DeviceControllerTypeEnum.Lock), c => Assert.Equal((int)LockStatusEnum.Close, c.State));
        }

        [Fact]
        public void DeviceStateFollowsTheBoard()
        {
            var port = ZenrivanSdkTests.FreePort();
            // Two RFID channels, so the state holds two RFID events followed by two lock events.
            var host = Start(port, "ant", "485", rfidCount: 2);
            Eventually(() => Channels(host, DeviceControllerTypeEnum.RFID).All(c => c.State == (int)RfidChannelStateEnum.Offline), "channels were not scanned");
            var offline = State(host);
            // With no board connected, the device is expected to be in Error, with warnings for
            // both RFID channels.
            Assert.Equal(DeviceStatusEnum.Error, offline.Status);
            Assert.Equal(new[] { DeviceEventTypeEnum.Warning, DeviceEventTypeEnum.Warning, DeviceEventTypeEnum.Info, DeviceEventTypeEnum.Info }, offline.Events.Select(e => e.Type));

            using var board = Connect(host, port, 2);
            Act(host, Serial, "Open", ("channelId", "1"));
            // Index 2 is the first lock's event, which is expected to become an Error once that
            // lock is open.
            Eventually(() => State(host).Events[2].Type == DeviceEventTypeEnum.Error, "the open lock was not reported");

            var online = (DeviceStateRequest)host.Run("EnrollDeviceState");
            Assert.Equal(DeviceStateEnum.Online, online.Devices.Single().State);
            // Expected states for each channel: both RFID channels read 1, the opened lock 1 reads
            // 0 and lock 2 reads 1.
            Assert.Equal(new[] { (DeviceControllerTypeEnum.RFID, 1, 1), (DeviceControllerTypeEnum.RFID, 2, 1), (DeviceControllerTypeEnum.Lock, 1, 0), (DeviceControllerTypeEnum.Lock, 2, 1) },
                online.Devices.Single().Channels.Select(c => (c.DeviceType, c.Channel, c.State)));
            Assert.Equal(new[] { DeviceEventTypeEnum.Info, DeviceEventTypeEnum.Info, DeviceEventTypeEnum.Error, DeviceEventTypeEnum.Info }, State(host).Events.Select(e => e.Type));
        }

        [Fact]
        public void CardReadsAreSentAsMessages()
        {
            var port = ZenrivanSdkTests.FreePort();
            var host = Start(port, "ant", "485");
            using var board = Connect(host, port, 2);

            board.SendCard("04a1b2c3");
            // TryTake waits up to 5 seconds for the service to publish the read.
            Assert.True(host.Processor.Sent.TryTake(out var read, 5000));
            // The hex card number sent by the board is expected to arrive in upper case.
            Assert.Equal(("smartlocker.card.read", (object)"04A1B2C3"), (read.Topic, read.Params));

            Act(host, Serial, "CardRead", ("cardNumber", "77001"));
            Assert.True(host.Processor.Sent.TryTake(out var typed, 5000));
            // A number typed through the CardRead action is expected to be published exactly as
            // given.
            Assert.Equal(("smartlocker.card.read", (object)"77001"), (typed.Topic, typed.Params));
        }

        [Fact]
        public void MockTagsAreAddedRemovedAndMovedWithTheOfferedParameters()
        {
            var host = Start(ZenrivanSdkTests.FreePort(), "mock", "mock");
            Eventually(() => Channels(host, DeviceControllerTypeEnum.RFID).All(c => c.State == (int)RfidChannelStateEnum.Online), "mock channels were not scanned");
            // E1 is moved to channel 3, so EnrollItems below should show it there alone.
            Assert.Equal(new[] { "1", "2", "3" }, EditMockTags(host, Serial, 3));
            Assert.Equal(new[] { new string[0], new string[0], new[] { "E1" } }, Epcs((EnrollItemsRequest)host.Run("EnrollItems")));
        }

        [Fact]
        public void DeviceConfigIsReadStoredAndPushedToItsOwnBoard()
        {
            var port = ZenrivanSdkTests.FreePort();
            var otherPort = ZenrivanSdkTests.FreePort();
            var host = Start(Board(Serial, port, "ant", "485"), Board("ZR-2", otherPort, "ant", "485"));
            using var board = Connect(host, port, 2);
            using var other = Connect(host, otherPort, 2);
            object Parameter(string name) => ((DeviceConfigInfo)host.Run("GetDeviceConfig", Serial)).Configs[0].Parameters.Single(p => p.Name == name).Value;
            // The values come from the settings written by Start: Timeout 300 and RestartInterval
            // 5, with CombineTags expected to be true by default.
            Assert.Equal((300, 5, true), ((int)Parameter("Timeout"), (int)Parameter("RestartInterval"), (bool)Parameter("CombineTags")));

            Assert.True((bool)host.Run("SetDeviceConfig", new { SerialNumber = Serial, Parameters = new object[] { new { Key = "Timeout", Value = 200 }, new { Key = "RestartInterval", Value = 7 }, new { Key = "CombineTags", Value = false } } }));
            Assert.Equal((200, 7, false), ((int)Parameter("Timeout"), (int)Parameter("RestartInterval"), (bool)Parameter("CombineTags")));
            var devices = ((DeviceInfo[])host.Run("GetDevices")).Cast<ZenrivanDeviceInfo>().Select(d => d.ZenrivanDevice);
            // Only ZR-T takes the new values: its Timeout becomes ScanInterval 200. The second
            // board keeps (1500, 255), since it has no per-device settings.
            Assert.Equal(new[] { (200, 7), (1500, 255) }, devices.Select(d => (d.ScanInterval, d.RestartInterval)));

            host.Run("EnrollItems");
            // EnrollItems is expected to push a frame of type 0x06 and tag 0x0E to each board. The
            // first data byte carries that board's RestartInterval: 7 for this board, 255 for the
            // other.
            Assert.Equal(new byte[] { 7, 1, 2, 3, 0 }, board.Received.First(f => f.Type == 0x06 && f.Tag == 0x0E).Data);
            Assert.Equal(255, other.Received.First(f => f.Type == 0x06 && f.Tag == 0x0E).Data[0]);
        }

        [Fact]
        public void EnrollDeltaKeepsEachBoardsTagsUnderItsSerial()
        {
            var port = ZenrivanSdkTests.FreePort();
            var otherPort = ZenrivanSdkTests.FreePort();
            var host = Start(Board(Serial, port, "ant", "485"), Board("ZR-2", otherPort, "ant", "485"));
            // Both boards read on channel 1, so only the serial number tells their tags apart.
            using var board = Connect(host, port, 2, new BoardTag("E1", 1, 40));
            using var other = Connect(host, otherPort, 2, new BoardTag("E2", 1, 40));

            Assert.True((bool)host.Run("EnrollStart"));
            var seen = new List<(string, int, string)>();
            Eventually(() =>
            {
                seen.AddRange(((EnrollItemsRequest)host.Run("EnrollDelta")).Channels.SelectMany(c => c.UIDs.Select(u => (c.DeviceSerialNumber, c.Channel, u.Epc))));
                return seen.Count >= 2;
            }, "the tags were not enrolled");
            // Each EPC is expected to come back under the serial of the board that read it, not
            // merged into one device.
            Assert.Equal(new[] { (Serial, 1, "E1"), ("ZR-2", 1, "E2") }, seen.OrderBy(s => s.Item3));
            host.Run("EnrollStop");
        }
    }
}
