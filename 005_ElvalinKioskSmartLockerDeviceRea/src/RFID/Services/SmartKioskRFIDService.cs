/*
 * Exposes a set of RFID reader boards to the kiosk platform: SetDevices builds one reader object
 * per configured device, two background loops keep polling them, and platform operations report
 * inventory, state and configuration or edit tags. The shared Devices list is rebuilt under a lock
 * by SetDevices, and the polling passes, EnrollItems and EnrollDeviceState take the same lock
 * while enumerating it. The channel scan loop repeats every 20 seconds and the batch inventory
 * loop every half second until the termination token is cancelled. Each loop logs exceptions at
 * debug level so that one failing pass does not end it. GetDeviceConfig lists the tag editing
 * actions only for mock readers.
 */
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Requests.Device;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.Core.Models.Services.Messages;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IRFIDDevice = Elvalin.Kiosk.SmartLocker.Device.Models.IRFIDDevice;
using RfidChannelStateEnum = Elvalin.Kiosk.SmartLocker.Device.Models.RfidChannelStateEnum;
using TagInfo = Elvalin.Kiosk.SmartLocker.Device.Models.TagInfo;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Services
{
    public class SmartKioskRFIDService : MessageSourceService, ISmartLockerDeviceService
    {
        private IPlatformProcessor PlatformProcessor { get; set; }
        private IPlatformConfiguration PlatformConfiguration { get; }
        /// <summary>
        /// SetDevices clears and refills this list in place, so the object used as the lock stays
        /// the same between calls.
        /// </summary>
        public List<RFIDChannelDeviceInfo> Devices { get; set; } = new List<RFIDChannelDeviceInfo>();

        /// <summary>
        /// The logger passed to the constructor.
        /// </summary>
        private IPlatformLogger<SmartKioskRFIDService> Logger { get; }

        public SmartKioskRFIDService(IPlatformLogger<SmartKioskRFIDService> log, IServiceManager serviceManager, IPlatformProcessor platformProcessor, IPlatformConfiguration platformConfiguration) : base(log, serviceManager)
        {
            PlatformProcessor = platformProcessor;
            PlatformConfiguration = platformConfiguration;

            Logger = log;
        }

        public override string Name => "SmartKioskRFIDService.Silion";

        public override ServiceTypeEnum ServiceProcessorType => ServiceTypeEnum.Native;

        public override string[] Interfaces => new string[] { "Startable2", "Device", "MessagesSource", "INTERFACE_RFID" };

        [PlatformOperation]
        public override ServiceConfigResponse GetServiceConfig()
        {
            // Returns an empty response; per-device settings go through GetDeviceConfig and
            // SetDeviceConfig instead.
            return new ServiceConfigResponse();
        }

        [PlatformOperation]
        public override void StartService()
        {
            base.StartService();

            // Запускаем отслеживание состояние карт
            TaskQueue.RegisterAndRun(new Core.Models.Requests.TaskQueue.TaskAddRequest
            {
                Action = () =>
                {
                    // Each pass scans the channels of every loaded reader and then waits, until
                    // the service's termination token is cancelled.
                    while (!TerminationToken.IsCancellationRequested) // Цикл для задачи
                    {
                        try
                        {
                            DevicePolling();
                        }
                        catch (Exception exception)
                        {
                            Log.LogDebug(exception.GetFullMessage());
                        }
                        // Waits 20000 ms between passes; the termination token is passed to the
                        // wait as well.
                        Utils.Wait(20000, TerminationToken);
                    }
                },
                Queue = "device/rfid/scan",
                Name = "Scan antennas state"
            });

            // Запрашиваем инвентарь для того чтобы понять состояние всех считывателей (полки платы не забиты)
            TaskQueue.RegisterAndRun(new Core.Models.Requests.TaskQueue.TaskAddRequest
            {
                Action = () =>
                {
                    while (!TerminationToken.IsCancellationRequested) // Цикл для задачи
                    {
                        try
                        {
                            InventoryPolling();
                        }
                        catch (Exception exception)
                        {
                            Log.LogDebug(exception.GetFullMessage());
                        }
                        // This delay does not take the termination token, so after cancellation
                        // the loop can block up to 500 ms more before it re-checks the condition.
                        Task.Delay(500).Wait();
                    }
                },
                Queue = "device/rfid/inventory",
                Name = "Lock devices"
            });
        }

        [PlatformOperation]
        public override void StopService()
        {
            base.StopService();
        }
        #region Private Functions

        private void DevicePolling()
        {
            // Holding the lock for the whole pass keeps SetDevices from clearing the list
            // mid-iteration, and makes it wait until every reader has been scanned.
            lock(Devices)
                foreach (var device in Devices)
                {
                    try
                    {
                        // Errors from one reader are swallowed so the remaining readers in the
                        // list still get scanned.
                        device.ReaderDevice.ScanChannels();
                    }
                    catch(Exception)
                    {
                    }
                }
        }

        /// <summary>
        /// An exception from one reader ends the pass, so readers later in the list are skipped;
        /// the inventory loop logs it, while EnrollItems lets it propagate to its caller.
        /// </summary>
        private void InventoryPolling()
        {
            lock(Devices)
                foreach (var device in Devices)
                {
                    device.ReaderDevice.ScanBatchChannels();
                }
        }

        #endregion

        #region Kiosk interface Functions


        [PlatformOperation]
        public EnrollItemsRequest EnrollItems()
        {
            // Runs one batch inventory pass synchronously before collecting; if it throws, no
            // request is built.
            InventoryPolling();

            List<Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo> channels = new List<Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo>();

            // Taken so a concurrent SetDevices cannot change the list during enumeration.
            lock(Devices)
                foreach (var device in Devices)
                {
                    // Channels are numbered from 1 to Channel.Count inclusive; with Count 4 the
                    // loop reads channels 1, 2, 3 and 4 and emits one ChannelInfo for each, even
                    // when a channel holds no tags.
                    for (var chI = 1; chI <= device.Channel.Count; chI++)
                    {
                        var channel = new Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo();
                        channel.Channel = chI;
                        channel.DeviceSerialNumber = device.SerialNumber;
                        // Only TagData is reported, giving one UID for each tag the reader returns
                        // for this channel.
                        channel.UIDs = device.ReaderDevice.GetChannelInventory(chI).Select(t => t.TagData).ToArray();

                        channels.Add(channel);
                    }
                }
            EnrollItemsRequest enrollItemsRequest = new EnrollItemsRequest() { Channels = channels.ToArray() };

            return enrollItemsRequest;
        }

        [PlatformOperation]
        public DeviceStateRequest EnrollDeviceState()
        {
            var devices = new List<DeviceStateInfo>();

            lock(Devices)
                foreach (var deviceChannelDevice in Devices)
                {
                    var state = new DeviceStateInfo()
                    {
                        DeviceSerialNumber = deviceChannelDevice.SerialNumber,
                        State = deviceChannelDevice.ReaderDevice.State
                    };
                    List<ChannelStateInfo> channels = new List<ChannelStateInfo>();
                    // Uses the same 1-based numbering as EnrollItems; a channel for which the
                    // reader returns null is left out, so Channels can be shorter than
                    // Channel.Count.
                    for (int i = 1; i <= deviceChannelDevice.Channel.Count; i++)
                    {
                        var ch = deviceChannelDevice.ReaderDevice.GetChannel(i);
                        if (ch == null) continue;
                        var channel = new ChannelStateInfo();
                        channel.Channel = i;
                        // The channel state enum is sent as its integer value.
                        channel.State = (int)ch.State;
                        channels.Add(channel);
                    }

                    state.Channels = channels.ToArray();
                    devices.Add(state);

                }

            DeviceStateRequest deviceStateRequest = new DeviceStateRequest()
                { Devices = devices.ToArray() };

            return deviceStateRequest;
        }

        [PlatformOperation]
        public void SetDevices(SmartKioskDeviceInfo[] devices)
        {
            // Read once per call and applied to every real reader built below.
            var minRssiStr = PlatformConfiguration.GetValue("Platform", "Kiosk", "RFID.MinimumRSSI").Trim();
            var minRssi = -10000;

            // Non-numeric text such as "abc" falls back to -10000; TryParse sets minRssi to 0 on
            // failure, so the reassignment is needed.
            if (!int.TryParse(minRssiStr, out minRssi))
                minRssi = -10000;
            lock (Devices)
            {
                // The previous reader objects are dropped here, and a device whose Method matches
                // no case is not added back.
                Devices.Clear();

                foreach (var device in devices)
                {
                    // The per-device key is "Timeout." plus the serial number, the same key that
                    // SetDeviceConfig writes and GetDeviceConfig reads; 1500 is used when it is
                    // not set.
                    var timeout = PlatformConfiguration.GetIntValue("Platform", "Devices", "Timeout." + device.SerialNumber, 1500);
                    // First throws if a device has no channel entries, which aborts the whole
                    // rebuild while the list is partly filled.
                    var ch = device.Channels.First(); // Одни канал = одна плата = одно устройство
                    IRFIDDevice rfidReaderDev = null;
                    // A Method matching neither case leaves rfidReaderDev null, and the device is
                    // skipped below.
                    switch (ch.Method)
                    {
                        case "mock":
                            rfidReaderDev = new RFIDDeviceMock(device.Address, ch.Count);
                            break;
                        case "":
                            rfidReaderDev = new RFIDDevice(device.Address, ch.Count, timeout, minRssi);
                            break;
                    }

                    if (rfidReaderDev == null)
                        continue;

                    Devices.Add(new RFIDChannelDeviceInfo()
                    {
                        Name = device.Name,
                        Type = "RFID reader",
                        Description = "Rfid board (addr: " + device.Address + ")",
                        Firmware = "",
                        SerialNumber = device.SerialNumber,
                        ReaderDevice = rfidReaderDev,
                        Channel = ch
                    });
                }
            }

            // Starts an immediate channel scan instead of waiting up to 20 seconds for the loop;
            // the scan takes the Devices lock like the loops do.
            Task.Run(DevicePolling);
        }

        [PlatformOperation]
        public void PerformAction(PerformDeviceActionRequest actionRequest)
        {
            // First throws InvalidOperationException when no device has the requested serial.
            var dev = Devices.First(x => x.SerialNumber == actionRequest.SerialNumber);
            switch (actionRequest.Action)
            {
                case "AddTag":
                {
                    // channelId is required: a missing key makes First throw, and a non-numeric
                    // value makes Convert.ToInt32 throw.
                    var channelId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                    var tag = "";
                    if (actionRequest.Parameters.ContainsKey("epc"))
                        tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                    // A missing or empty epc makes AddTag do nothing; otherwise the tag is
                    // appended to the channel's current list and written back, so repeating the
                    // call adds a second entry with the same Epc.
                    if (!string.IsNullOrEmpty(tag))
                    {
                        var channelTags = dev.ReaderDevice.GetChannelInventory(channelId).ToList();
                        channelTags.Add(new TagInfo()
                        {
                            Epc = tag,
                            Antenna = channelId
                        });
                        dev.ReaderDevice.SetChannelInventory(channelId, channelTags.ToArray());
                    }

                    break;
                }
                case "RemoveTag":
                    var epc = "";
                    if (actionRequest.Parameters.ContainsKey("epc"))
                        epc = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                    // Checks every channel, c + 1 from 1 to Channel.Count, and removes only the
                    // first matching tag from each; a channel without a match is not rewritten.
                    if (!string.IsNullOrEmpty(epc))
                        for (int c = 0; c < dev.Channel.Count; c++)
                        {
                            var channelTags = dev.ReaderDevice.GetChannelInventory(c + 1).ToList();
                            var tag = channelTags.FirstOrDefault(t => t.Epc == epc);
                            if (tag != null)
                            {
                                channelTags.Remove(tag);
                                dev.ReaderDevice.SetChannelInventory(c + 1, channelTags.ToArray());
                            }
                        }

                    break;
                case "MoveTag":
                    epc = "";
                    if (actionRequest.Parameters.ContainsKey("epc"))
                        epc = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                    // Read before the epc check, so a missing channelId throws even when epc is
                    // absent; a value of 0 or below skips the move.
                    var targetChannelId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                    if (!string.IsNullOrEmpty(epc) && targetChannelId > 0)
                    {
                        // Сначала удаляем из всех каналов
                        for (int c = 0; c < dev.Channel.Count; c++)
                        {
                            var channelTags = dev.ReaderDevice.GetChannelInventory(c + 1).ToList();
                            var tag = channelTags.FirstOrDefault(t => t.Epc == epc);
                            if (tag != null)
                            {
                                channelTags.Remove(tag);
                                dev.ReaderDevice.SetChannelInventory(c + 1, channelTags.ToArray());
                            }
                        }

                        // Затем правим на тот что просили
                        {
                            // Appending after the removal pass means a tag moved from channel 2 to
                            // channel 3 ends up only on channel 3, and moving it to its current
                            // channel puts it at the end of that channel's list.
                            var channelTags = dev.ReaderDevice.GetChannelInventory(targetChannelId).ToList();
                            channelTags.Add(new TagInfo()
                            {
                                Epc = epc,
                                Antenna = targetChannelId
                            });
                            dev.ReaderDevice.SetChannelInventory(targetChannelId, channelTags.ToArray());
                        }
                    }

                    break;
                case "Refresh":
                    // Scans only this device's channels right away, outside the Devices lock.
                    dev.ReaderDevice.ScanChannels();
                    break;
            }
        }


        [PlatformOperation]
        public DeviceInfo[] GetDevices()
        {
            // Copies the list into an array, so a later SetDevices does not change what the caller
            // holds; the items are returned as DeviceInfo.
            var devices = Devices.ToArray();
            return devices;
        }

        [PlatformOperation]
        public DeviceStatusInfo GetDeviceState(string serialNumber)
        {
            var events = new List<DeviceEvent>();
            // An unknown serial has no channels or events to report, and its status stays Unknown.
            var device = Devices.FirstOrDefault(t => t.SerialNumber == serialNumber);
            if (device == null) return new DeviceStatusInfo(serialNumber) { Events = new DeviceEvent[0] };


            // Produces one event per channel, 1 to Count: Online maps to Info, while Offline and
            // any other state map to Error.
            for (int i = 0; i < device.Channel.Count; i++)
            {
                var channel = device.ReaderDevice.GetChannel(i + 1);
                DeviceEventTypeEnum type;
                switch (channel.State)
                {
                    case RfidChannelStateEnum.Online:
                        type = DeviceEventTypeEnum.Info;
                        break;
                    case RfidChannelStateEnum.Offline:
                    default:
                        type = DeviceEventTypeEnum.Error;
                        break;
                }

                // With channel 2 Online and tags A and B, the message is "Канал 2: Online Tags: A,
                // B"; with no tags the Tags part is omitted.
                var message = $"Канал {i + 1}: {channel.State.ToString()}";
                if (channel.Tags.Length > 0)
                    message += $" Tags: {string.Join(", ", channel.Tags.Select(t => t.Epc).ToArray())}";
                events.Add(new DeviceEvent()
                {
                    Type = type,
                    Message = message
                });
            }

            // Status comes from RFIDChannelDeviceInfo.Status, which reflects the reader's
            // readiness at the moment of the call.
            return new DeviceStatusInfo(serialNumber) { Status = device.Status, Events = events.ToArray() };
        }

        [PlatformOperation]
        public bool SetDeviceConfig(SetDeviceConfigRequest request)
        {
            foreach (var parameter in request.Parameters)
            {
                // Every parameter is saved under its key plus "." plus the serial, whatever the
                // key is and even when no device with that serial is loaded.
                PlatformConfiguration.SetValue("Platform", "Devices", parameter.Key + "." + request.SerialNumber, parameter.Value.ToString());
                switch (parameter.Key)
                {
                    case "Timeout":
                        {
                            // For Timeout the value is also pushed to ScanInterval of each loaded
                            // reader with that serial; a non-numeric value makes Convert.ToInt32
                            // throw after the setting has already been saved.
                            foreach (var device in Devices.Where(t => t.SerialNumber == request.SerialNumber))
                            {
                                // The new interval is applied to the reader with the requested
                                // serial, whose setting it is.
                                device.ReaderDevice.ScanInterval = Convert.ToInt32(parameter.Value);
                            }
                            break;
                        }
                }
            }
            // Returns true whenever it completes; failures surface as exceptions, not as a false
            // result.
            return true;
        }

        [PlatformOperation]
        public DeviceConfigInfo GetDeviceConfig(string serialNumber)
        {
            // Throws when the serial is unknown, unlike GetDeviceState, which returns an empty
            // status.
            var device = Devices.First(x => x.SerialNumber == serialNumber);

            var isDebugSilion = device.ReaderDevice is RFIDDeviceMock;
            List<DeviceAction> actions = new List<DeviceAction>();
            List<KeyValue> channelIds = new List<KeyValue>();
            List<KeyValue> allTags = new List<KeyValue>();
            if (isDebugSilion)
            {
                for (int i = 0; i < device.Channel.Count; i++)
                {
                    var ch = device.ReaderDevice.GetChannel(i + 1);

                    // Only Online channels become channel choices and only their tags are listed,
                    // so both lists are empty when no channel is online.
                    if (ch.State != RfidChannelStateEnum.Online)
                        continue;
                    var channelId = (i + 1).ToString();
                    channelIds.Add(new KeyValue() { Key = channelId, Value = channelId });
                    allTags.AddRange(ch.Tags.Select(t => new KeyValue() { Key = t.Epc, Value = t.Epc }));
                }
                actions.Add(new DeviceAction()
                {
                    Name = "AddTag",
                    Description = "Add tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            // AddTag offers the channel as a choice but takes epc as free text,
                            // whereas RemoveTag and MoveTag restrict epc to tags listed from
                            // online channels.
                            Type= DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelIds.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type= DeviceParameterTypeEnum.@string, // RFID
                            Name = "epc",
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });
                actions.Add(new DeviceAction()
                {
                    Name = "RemoveTag",
                    Description = "Remove tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            Type= DeviceParameterTypeEnum.@enum,
                            Name = "epc",
                            Values = allTags.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });
                actions.Add(new DeviceAction()
                {
                    Name = "MoveTag",
                    Description = "Move tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            Type= DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelIds.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type= DeviceParameterTypeEnum.@enum, // RFID
                            Name = "epc",
                            Values = allTags.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });
            }
            actions.Add(new DeviceAction()
            {
                Name = "Refresh",
                Description = "Refresh channel state",
                Enabled = true
            });

            // Uses the same key and 1500 default as SetDevices, so the value shown matches what a
            // newly built reader would receive.
            var timeout = PlatformConfiguration.GetIntValue("Platform", "Devices", "Timeout." + serialNumber, 1500);
            var config = new DeviceConfigInfo()
            {
                Configs = new DeviceConfigGroup[]
                {
                    new DeviceConfigGroup()
                    {
                        GroupName = "Readers",
                        Actions = actions.ToArray(),
                        Parameters = new DeviceConfig[]{
                            new DeviceConfig()
                            {
                                Name="Timeout",
                                Description = "RFID reader timeout",
                                Type = DeviceParameterTypeEnum.@string,
                                Value = timeout
                            }
                        }
                    }
                }
            };
            
            return config;
        }

        [PlatformOperation]
        public string GetVendor()
        {
            return "Silion";
        }

        #endregion

    }
}
