using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Services;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using KioskHost;
using SilionReaderStandIn;
using Xunit;
using static Elvalin.Kiosk.Tests.SilionServiceTests;
using static Elvalin.Kiosk.Tests.ZenrivanServiceTests;

namespace Elvalin.Kiosk.Tests
{
    /// <summary>
    /// The older Silion reader service (005) as the example host runs it, against the reader
    /// stand-in.
    /// </summary>
    public class OlderSilionServiceTests : HostTests
    {
        /// <summary>
        /// Every device string is one JSON object; they are joined into the JSON array the service
        /// is given.
        /// </summary>
        private static PlatformHost Start(params string[] devices) => StartHost("SmartKioskRFIDService.Silion", $"[{string.Join(",", devices)}]");

        private static int SyncInventories(SilionReader reader) => reader.Requests.Count(r => r.Command == "syncinventory");

        [Fact]
        public void ReadersAreSetUpAndPolledUntilTheServiceStops()
        {
            using var reader = Reader(1, 2);
            reader.Tags.Add(new ReaderTag("E1", 2, -50));
            var host = Start(Device("SL-1", "", 2, reader.Address), Device("SL-M", "mock", 2), Device("SL-X", "ant", 2));

            // SL-X is left out of GetDevices, so a device whose method is neither empty nor "mock"
            // is not set up.
            Assert.Equal(new[] { "SL-1", "SL-M" }, ((DeviceInfo[])host.Run("GetDevices")).Select(d => d.SerialNumber));
            // Events[1] is the event of channel 2, the channel whose antenna holds the tag E1.
            Eventually(() => ((DeviceStatusInfo)host.Run("GetDeviceState", "SL-1")).Events[1].Message == "Канал 2: Online Tags: E1", "the inventory loop did not read the tags");
            // The polling loop asks for both antennas in one syncinventory request.
            Assert.Contains(reader.Requests, r => r.Command == "syncinventory" && r.Body["antennas"].AsArray().Count == 2);
            Assert.Equal(DeviceStatusEnum.Ready, ((RFIDChannelDeviceInfo)((DeviceInfo[])host.Run("GetDevices"))[0]).Status);

            // The scan SetDevices starts may wait long for the Devices lock: let both start-up
            // channel scans finish before the stop.
            Eventually(() => reader.Requests.Count(r => r.Command == "syncinventory" && r.Body["antennas"].AsArray().Count == 1) >= 4, "the start-up channel scans did not run");
            // Scans that use one antenna per request are counted separately from the two-antenna
            // polling requests.
            host.Run("StopService");
            // A pass already running at the stop may still finish: wait until two reads a full
            // polling pass apart match, then check that the count stays.
            Eventually(() =>
            {
                // Sampling the count 1.5 seconds apart is repeated until two samples agree.
                var before = SyncInventories(reader);
                Thread.Sleep(1500);
                return SyncInventories(reader) == before;
            }, "the polling did not stop");
            // With the loop already quiet, a second 1.5-second window must add no request at all.
            var count = SyncInventories(reader);
            Thread.Sleep(1500);
            Assert.Equal(count, SyncInventories(reader));
        }

        [Fact]
        public void EnrollItemsTakesOneInventoryPass()
        {
            using var reader = Reader(1, 2, 3);
            // E1 is seen on antennas 1 and 3, and E3 only at -85.
            reader.Tags.AddRange(new[] { new ReaderTag("E1", 1, -50), new ReaderTag("E1", 3, -40), new ReaderTag("E2", 2, -60), new ReaderTag("E3", 2, -85) });
            var host = Start(Device("SL-1", "", 3, reader.Address));
            Eventually(() => Channels(host, "SL-1").All(c => c.State == 1), "the channels were not scanned");

            var items = (EnrollItemsRequest)host.Run("EnrollItems");
            // Channel 1 is listed with no tags; E1 goes to channel 3, where its RSSI of -40 beats
            // -50 on channel 1, and E3 at -85 is dropped.
            Assert.Equal(new[] { (1, new string[0]), (2, new[] { "E2" }), (3, new[] { "E1" }) },
                items.Channels.Select(c => (c.Channel, c.UIDs.Select(u => u.Epc).ToArray())));
            // The tag kept for E1 carries the antenna and RSSI of its stronger reading.
            Assert.Equal((3, -40), (items.Channels[2].UIDs[0].Antenna, items.Channels[2].UIDs[0].Rssi));
        }

        [Fact]
        public void OnlineAndFailedChannelsAreReported()
        {
            using var reader = Reader(1, 2);
            var host = Start(Device("SL-1", "", 3, reader.Address), Device("SL-M", "mock", 3));
            AssertTheThirdChannelIsFaulty(host);

            reader.Dispose();
            Act(host, "SL-1", "Refresh");
            Assert.Equal(DeviceStatusEnum.Offline, ((DeviceStatusInfo)host.Run("GetDeviceState", "SL-1")).Status);
            // Once the reader is offline every channel reads 0, the two that had worked included.
            Assert.All(Channels(host, "SL-1"), c => Assert.Equal(0, c.State));
        }

        [Fact]
        public void MockTagsAreEditedWithTheOfferedParameters()
        {
            var host = Start(Device("SL-M", "mock", 3));
            Eventually(() => Channels(host, "SL-M")[0].State == 1, "the mock channels were not scanned");
            Assert.Equal(new[] { "1", "2" }, EditMockTags(host, "SL-M", 2));

            var items = (EnrollItemsRequest)host.Run("EnrollItems");
            // Only the second of the three mock channels holds a tag after the edit.
            Assert.Equal(new[] { 0, 1, 0 }, items.Channels.Select(c => c.UIDs.Length));
            Assert.Equal(("E1", 2), (items.Channels[1].UIDs[0].Epc, items.Channels[1].UIDs[0].Antenna));
        }

        [Fact]
        public void TimeoutGoesToItsOwnReader()
        {
            var host = Start(Device("SL-A", "mock", 1), Device("SL-B", "mock", 1));
            // Reads the Timeout value from the first config group of the given reader.
            int Timeout(string serial) => (int)((DeviceConfigInfo)host.Run("GetDeviceConfig", serial)).Configs[0].Parameters.Single(p => p.Name == "Timeout").Value;
            Assert.Equal(1500, Timeout("SL-A"));

            Assert.True((bool)host.Run("SetDeviceConfig", new { SerialNumber = "SL-A", Parameters = new[] { new { Key = "Timeout", Value = 700 } } }));
            // Setting the Timeout of SL-A leaves SL-B at its default of 1500.
            Assert.Equal((700, 1500), (Timeout("SL-A"), Timeout("SL-B")));
            // The new Timeout of SL-A shows up as its reader's ScanInterval of 700, while SL-B
            // reports 250.
            Assert.Equal(new[] { 700, 250 }, ((DeviceInfo[])host.Run("GetDevices")).Cast<RFIDChannelDeviceInfo>().Select(d => d.ReaderDevice.ScanInterval));
        }
    }
}
