using System.Net;
using System.Net.Sockets;
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Services;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using KioskHost;
using SilionReaderStandIn;
using Xunit;
using static Elvalin.Kiosk.Tests.ZenrivanServiceTests;

namespace Elvalin.Kiosk.Tests
{
    /// <summary>
    /// The Silion reader service (006) as the example host runs it, against the reader stand-in.
    /// </summary>
    public class SilionServiceTests : HostTests
    {
        /// <summary>
        /// Shared by all tests; each reader takes the next value, so the first gets 127.0.0.21.
        /// </summary>
        private static int nextAddress = 20;

        /// <summary>
        /// A ProfileConfig object that selects memory bank 2 for the inventory; it is passed as
        /// extra device JSON.
        /// </summary>
        private const string Profile = "\"ProfileConfig\":{\"Values\":{\"protocol/gen2/session\":1,\"bank_data\":{\"bank\":2,\"start_block\":0,\"block_count\":6}}}";

        internal static SilionReader Reader(params int[] antennas)
        {
            // Interlocked.Increment keeps two readers made at the same time from getting the same
            // address.
            var reader = new SilionReader($"127.0.0.{Interlocked.Increment(ref nextAddress)}");
            reader.Antennas.UnionWith(antennas);
            reader.Start();
            return reader;
        }

        /// <summary>
        /// The extra text is put right after the Channels array, so it must start with a comma.
        /// </summary>
        internal static string Device(string serial, string method, int count, string address = "127.0.0.1", string extra = "")
            => $"{{\"Name\":\"{serial}\",\"Address\":\"{address}\",\"SerialNumber\":\"{serial}\",\"Channels\":[{{\"Type\":\"RFID\",\"Count\":{count},\"Method\":\"{method}\"}}]{extra}}}";

        /// <summary>
        /// Along with the devices, the host gets an extra Timeout setting keyed to SL-1.
        /// </summary>
        private static PlatformHost Start(params string[] devices) => StartHost("RFIDDevice.Silion", $"[{string.Join(",", devices)}]", "\"Timeout.SL-1\":\"800\"");

        /// <summary>
        /// Single throws when no device has the serial, so asking about a device that was not set
        /// up fails the test.
        /// </summary>
        internal static ChannelStateInfo[] Channels(PlatformHost host, string serial)
            => ((DeviceStateRequest)host.Run("EnrollDeviceState")).Devices.Single(d => d.DeviceSerialNumber == serial).Channels;

        /// <summary>
        /// Channels are sorted and each channel's EPCs made distinct and sorted, so comparisons do
        /// not depend on the order or repeats in the reply.
        /// </summary>
        private static string[][] Epcs(EnrollItemsRequest request)
            => request.Channels.OrderBy(c => c.Channel).Select(c => c.UIDs.Select(u => u.Epc).Distinct().OrderBy(e => e).ToArray()).ToArray();

        [Fact]
        public void RealAndMockReadersAreSetUpAndScanned()
        {
            using var reader = Reader(1, 2);
            var host = Start(Device("SL-1", "", 2, reader.Address, "," + Profile), Device("SL-M", "mock", 2), Device("SL-X", "ant", 2));

            Assert.Equal(new[] { "SL-1", "SL-M" }, ((DeviceInfo[])host.Run("GetDevices")).Select(d => d.SerialNumber));
            // The reader is rebooted and then given its parameters before any inventory request.
            Assert.Equal(new[] { "reboot", "paramset" }, reader.Requests.Select(r => r.Command).Take(2));
            // Four syncinventory requests show that the scan started by SetDevices and the one
            // started by StartService have both run.
            Eventually(() => reader.Requests.Count(r => r.Command == "syncinventory") >= 4, "the StartService scan did not run after the SetDevices one");
            Assert.All(new[] { "SL-1", "SL-M" }, serial => Assert.All(Channels(host, serial), c => Assert.Equal(1, c.State)));
            Assert.Equal(DeviceStatusEnum.Ready, ((RFIDChannelDeviceInfo)((DeviceInfo[])host.Run("GetDevices"))[0]).Status);
            host.Run("StopService");
        }

        [Fact]
        public void EnrollItemsGivesTheStrongestAntennaAboveTheMinimumRssi()
        {
            using var reader = Reader(1, 2, 3);
            // E1 is seen on antennas 1 and 2, E2 on antenna 3, and E3 on antenna 1 at only -85;
            // each tag also has a TID.
            reader.Tags.AddRange(new[] { new ReaderTag("E1", 1, -50, "B1"), new ReaderTag("E1", 2, -40, "B1"), new ReaderTag("E2", 3, -60, "B2"), new ReaderTag("E3", 1, -85, "B3") });
            var host = Start(Device("SL-1", "", 3, reader.Address, "," + Profile));
            Eventually(() => Channels(host, "SL-1").All(c => c.State == 1), "the channels were not scanned");

            var items = (EnrollItemsRequest)host.Run("EnrollItems");
            // Only two channels are returned, so a channel with no tags is left out, and E3 at -85
            // is dropped.
            Assert.Equal(new[] { new[] { "E1" }, new[] { "E2" } }, Epcs(items));
            // E1 is kept on antenna 2, where -40 beats -50, with the TID of its reading and an
            // empty user bank.
            Assert.Equal(new[] { (2, "B1", "", -40), (3, "B2", "", -60) }, items.Channels.OrderBy(c => c.Channel).Select(c => c.UIDs[0]).Select(t => (t.Antenna, t.Tid, t.UserBank, t.Rssi)));
            // The bank from the profile, 2, is sent with startasyncinventory.
            Assert.Contains(reader.Requests, r => r.Command == "startasyncinventory" && (int)r.Body["bank_data_option"]["bank"] == 2);
        }

        [Fact]
        public void ContinuousEnrolmentCombinesTagsUnlessTurnedOff()
        {
            using var reader = Reader(1, 2);
            reader.Tags.AddRange(new[] { new ReaderTag("E1", 1, -50), new ReaderTag("E2", 2, -50) });
            var host = Start(Device("SL-1", "", 2, reader.Address));
            Eventually(() => Channels(host, "SL-1").All(c => c.State == 1), "the channels were not scanned");
            // EnrollDelta gives the tags enrolled since the previous call.
            EnrollItemsRequest Delta() => (EnrollItemsRequest)host.Run("EnrollDelta");

            Assert.True((bool)host.Run("EnrollStart"));
            // Starts as an empty request so the lambda has a value to assign to and the result can
            // be read after the wait.
            var first = new EnrollItemsRequest();
            Eventually(() => (first = Delta()).Channels.Length == 2, "the tags were not enrolled");
            Assert.Equal(new[] { new[] { "E1" }, new[] { "E2" } }, Epcs(first));
            var polls = reader.Requests.Count(r => r.Command == "getasynctags");
            // After two more polls of the reader, the next delta must still be empty.
            Eventually(() => reader.Requests.Count(r => r.Command == "getasynctags") >= polls + 2, "the reader was not polled again");
            // With CombineTags on, tags that were already returned are not given again.
            Assert.Empty(Delta().Channels);
            // EnrollStop returns every tag enrolled since EnrollStart, not just the last delta.
            Assert.Equal(new[] { new[] { "E1" }, new[] { "E2" } }, Epcs((EnrollItemsRequest)host.Run("EnrollStop")));

            // Turning CombineTags off changes what the next enrolment returns.
            host.Run("SetDeviceConfig", new { SerialNumber = "SL-1", Parameters = new[] { new { Key = "CombineTags", Value = false } } });
            Assert.True((bool)host.Run("EnrollStart"));
            Eventually(() => Delta().Channels.Length == 2, "the tags were not enrolled");
            // With CombineTags off, a second delta right after the first again holds both
            // channels.
            Assert.Equal(2, Delta().Channels.Length);
            host.Run("EnrollStop");
        }

        /// <summary>
        /// Waits for the scan of a real reader SL-1 and a mock reader SL-M of three channels, the
        /// third faulty, and checks that both report Error with two usable RFID channels and an
        /// Error event for the third; returns SL-1's events.
        /// </summary>
        internal static DeviceEvent[] AssertTheThirdChannelIsFaulty(PlatformHost host)
        {
            Eventually(() => Channels(host, "SL-1")[1].State == 1 && Channels(host, "SL-M")[1].State == 1, "the channels were not scanned");

            var state = (DeviceStateRequest)host.Run("EnrollDeviceState");
            Assert.All(state.Devices, d => Assert.Equal(DeviceStateEnum.Error, d.State));
            Assert.All(state.Devices, d => Assert.Equal(new[] { (1, 1), (2, 1), (3, 0) }, d.Channels.Select(c => (c.Channel, c.State))));
            Assert.All(state.Devices, d => Assert.All(d.Channels, c => Assert.Equal(DeviceControllerTypeEnum.RFID, c.DeviceType)));
            var events = ((DeviceStatusInfo)host.Run("GetDeviceState", "SL-1")).Events;
            Assert.Equal(new[] { DeviceEventTypeEnum.Info, DeviceEventTypeEnum.Info, DeviceEventTypeEnum.Error }, events.Select(e => e.Type));
            return events;
        }

        [Fact]
        public void UsableChannelsAreNormalAndFaultyOnesCritical()
        {
            using var reader = Reader(1, 2);
            var host = Start(Device("SL-1", "", 3, reader.Address), Device("SL-M", "mock", 3));
            var events = AssertTheThirdChannelIsFaulty(host);
            // The third event tells which channel is offline.
            Assert.Equal("Канал 3: Offline", events[2].Message);

            reader.Antennas.Add(3);
            // Refresh is repeated until the rescan reports channel 3 as 1.
            Eventually(() =>
            {
                Act(host, "SL-1", "Refresh");
                return Channels(host, "SL-1")[2].State == 1;
            }, "Refresh did not rescan the channels");
        }

        [Fact]
        public void MockTagsAreAddedRemovedAndMovedWithTheOfferedParameters()
        {
            var host = Start(Device("SL-M", "mock", 3));
            Eventually(() => Channels(host, "SL-M")[0].State == 1, "the mock channels were not scanned");
            string[] Messages() => ((DeviceStatusInfo)host.Run("GetDeviceState", "SL-M")).Events.Select(e => e.Message).ToArray();

            Assert.Equal(new[] { "1", "2" }, EditMockTags(host, "SL-M", 2));
            Assert.Equal(new[] { "Канал 1: Online", "Канал 2: Online Tags: E1", "Канал 3: Offline" }, Messages());
        }

        [Fact]
        public void TimeoutAndCombineTagsAreKeptPerReader()
        {
            var host = Start(Device("SL-A", "mock", 1), Device("SL-B", "mock", 1));
            object Parameter(string serial, string name) => ((DeviceConfigInfo)host.Run("GetDeviceConfig", serial)).Configs[0].Parameters.Single(p => p.Name == name).Value;
            Assert.Equal((1500, true), ((int)Parameter("SL-A", "Timeout"), (bool)Parameter("SL-A", "CombineTags")));

            Assert.True((bool)host.Run("SetDeviceConfig", new { SerialNumber = "SL-A", Parameters = new object[] { new { Key = "Timeout", Value = 900 }, new { Key = "CombineTags", Value = false } } }));
            Assert.Equal((900, false), ((int)Parameter("SL-A", "Timeout"), (bool)Parameter("SL-A", "CombineTags")));
            Assert.Equal((1500, true), ((int)Parameter("SL-B", "Timeout"), (bool)Parameter("SL-B", "CombineTags")));
            Assert.Equal(new[] { 900, 250 }, ((DeviceInfo[])host.Run("GetDevices")).Cast<RFIDChannelDeviceInfo>().Select(d => d.ReaderDevice.ScanInterval));
        }

        /// <summary>
        /// The overall state of SL-1 from EnrollDeviceState, which differs from the status in
        /// GetDevices.
        /// </summary>
        private static DeviceStateEnum ReaderState(PlatformHost host) => ((DeviceStateRequest)host.Run("EnrollDeviceState")).Devices.Single(d => d.DeviceSerialNumber == "SL-1").State;

        /// <summary>
        /// Starts one reader of two antennas, waits for the two start-up scans and then for a
        /// Refresh that reaches the reader, so the reader is idle, then takes the reader away.
        /// </summary>
        private static PlatformHost StartAndLoseAnIdleReader(out SilionReader lost)
        {
            var reader = lost = Reader(1, 2);
            var host = Start(Device("SL-1", "", 2, reader.Address));
            // Four syncinventory requests mean both start-up scans have finished.
            Eventually(() => reader.Requests.Count(r => r.Command == "syncinventory") >= 4, "the start-up scans did not run");
            // Refresh is repeated until the request count grows, which shows that a Refresh
            // reached the reader.
            Eventually(() =>
            {
                var before = reader.Requests.Count;
                Act(host, "SL-1", "Refresh");
                return reader.Requests.Count > before;
            }, "Refresh did not reach the reader");
            // The reader is disposed here, not by the caller; the caller gets it only to restart
            // it at the same address.
            reader.Dispose();
            return host;
        }

        private static SilionReader Restart(SilionReader reader)
        {
            var back = new SilionReader(reader.Address);
            back.Antennas.UnionWith(reader.Antennas);
            back.Start();
            return back;
        }

        [Fact]
        public void AReaderThatIsGoneIsOfflineUntilItAnswersAgain()
        {
            var host = StartAndLoseAnIdleReader(out var reader);
            Act(host, "SL-1", "Refresh");
            // Both EnrollDeviceState and GetDevices must report the reader as offline.
            Assert.Equal(DeviceStateEnum.Offline, ReaderState(host));
            Assert.Equal(DeviceStatusEnum.Offline, ((RFIDChannelDeviceInfo)((DeviceInfo[])host.Run("GetDevices"))[0]).Status);

            using var back = Restart(reader);
            Act(host, "SL-1", "Refresh");
            // A single Refresh after the restart is enough to bring the reader back to Online.
            Assert.Equal(DeviceStateEnum.Online, ReaderState(host));
        }

        [Fact]
        public void AnInventoryStartThatFailedDoesNotBlockLaterScans()
        {
            var host = StartAndLoseAnIdleReader(out var reader);
            // EnrollStart must fail while the reader is gone.
            Assert.NotNull(Record.Exception(() => host.Run("EnrollStart")));
            using var back = Restart(reader);
            Act(host, "SL-1", "Refresh");
            // The Refresh after the restart must reach the inventory request, so the failed start
            // left no inventory marked as running.
            Assert.Contains(back.Requests, r => r.Command == "syncinventory");
        }

        [Fact]
        public void AReaderThatAsksForARebootIsScannedAgain()
        {
            using var reader = Reader(1, 2);
            var host = Start(Device("SL-1", "", 2, reader.Address));
            Eventually(() => reader.Requests.Count(r => r.Command == "syncinventory") >= 4, "the start-up scans did not run");
            string[] Since(int count) => reader.Requests.Skip(count).Select(r => r.Command).ToArray();

            // The next syncinventory answer carries this error code instead of the tags.
            reader.NextErrors["syncinventory"] = 100003;
            var before = reader.Requests.Count;
            Eventually(() =>
            {
                Act(host, "SL-1", "Refresh");
                return Since(before).Contains("reboot");
            }, "Refresh did not reach the reader");
            // After the reboot the reader is scanned again with two syncinventory requests.
            Assert.Equal(new[] { "reboot", "syncinventory", "syncinventory" }, Since(before).SkipWhile(c => c != "reboot"));
        }

        [Fact]
        public void ARequestToAFrozenReaderEndsAtItsTimeout()
        {
            var host = StartAndLoseAnIdleReader(out var reader);
            // This listener takes the lost reader's address on port 8080 but never accepts, so a
            // request connects and then gets no reply.
            var frozen = new TcpListener(IPAddress.Parse(reader.Address), 8080);
            frozen.Start();
            try
            {
                // The Refresh must return within 30 seconds, which only happens if each request
                // ends at its timeout.
                Assert.True(Task.Run(() => Act(host, "SL-1", "Refresh")).Wait(TimeSpan.FromSeconds(30)), "the requests did not time out");
                Assert.All(Channels(host, "SL-1"), c => Assert.Equal(0, c.State));
            }
            finally
            {
                // The listener is stopped even when an assertion fails, so the address is freed
                // for later tests.
                frozen.Stop();
            }
        }
    }
}
