/*
 * Manages a set of RFID readers, reports their channel and tag state to the platform, and runs
 * item enrollment. SetDevices replaces the shared Devices list and builds a real or mock reader
 * for each device from its first channel. StartService must run before any enrollment method,
 * because it creates the continuous helper those methods call and queues a loop that rescans every
 * reader's channels once a minute. Several methods lock Devices so that polling, reconfiguration
 * and state reports do not interleave. Per-reader settings are stored under "<name>.<serial>"
 * keys, which SetDeviceConfig writes and SetDevices, EnrollStart and GetDeviceConfig read back.
 */
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Requests.Device;
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.Core.Models.Services.Messages;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;

using Elvalin.Kiosk.SmartLocker.Models.Configuration;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models;


namespace Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Services
{
    public class SmartKioskRFIDService : MessageSourceService, ISmartLockerDeviceService, IDeviceService, ISmartLockerRFIDDeviceService, ISmartLockerRFIDAsyncDevice
    {
        #region Fields
        /// <summary>
        /// Holds one entry per configured reader. The list object is also the lock that the
        /// polling, enrollment and reconfiguration paths share.
        /// </summary>
        public List<RFIDChannelDeviceInfo> Devices { get; set; } = new List<RFIDChannelDeviceInfo>();
        private IPlatformProcessor PlatformProcessor { get; set; }
        private IPlatformConfiguration PlatformConfiguration { get; }
        private IPlatformLogger Logger { get; }
        /// <summary>
        /// Stays null until StartService creates it, so EnrollItems, EnrollStart, EnrollStop and
        /// EnrollDelta throw if they are called before that.
        /// </summary>
        private SmartLockerContinuosRFIDHelper ContinuosRFIDHelper { get; set; }
        #endregion Fields

        #region Constructor
        /// <summary>
        /// The same logger goes both to the base class and to Logger, which SetDevices passes to
        /// each real reader it builds.
        /// </summary>
        public SmartKioskRFIDService(IPlatformLogger<SmartKioskRFIDService> log, IServiceManager serviceManager,
            IPlatformProcessor platformProcessor, IPlatformConfiguration platformConfiguration) : base(log, serviceManager)
        {
            PlatformProcessor = platformProcessor;
            PlatformConfiguration = platformConfiguration;
            Logger = log;
        }
        #endregion Constructor

        #region IPlatformService Implementation

        public override string Name { get => "RFIDDevice.Silion"; }
        public override ServiceTypeEnum ServiceProcessorType { get => ServiceTypeEnum.Native; }
        /// <summary>
        /// A new array of fixed interface tags is built on every read.
        /// </summary>
        public override string[] Interfaces { get => new string[] { "Startable2", "Device", "MessagesSource", "INTERFACE_RFID" }; }

        /// <summary>
        /// Конфигурация сервиса 
        /// </summary>
        /// <returns></returns>
        [PlatformOperation]
        public override ServiceConfigResponse GetServiceConfig()
        {
            // Returns a response with no values set.
            return new ServiceConfigResponse()
            {
            };
        }

        #endregion IPlatformService Implementation


        [PlatformOperation]
        public override void StartService()
        {
            base.StartService();
            // The helper is given the service's own TaskQueue and TerminationToken, which are used
            // only after base.StartService has run.
            ContinuosRFIDHelper = new SmartLockerContinuosRFIDHelper(this, TaskQueue, TerminationToken);
            TaskQueue.RegisterAndRun(new TaskAddRequest()
            {
                Action = () =>
                {
                    // The loop runs on the "device/rfid/scan" queue until the termination token is
                    // cancelled.
                    while (!TerminationToken.IsCancellationRequested)
                    {
                        try
                        {
                            // A failed pass is logged at debug level and the loop carries on, so
                            // one error does not stop later scans.
                            DevicePolling();
                        }
                        catch (Exception e)
                        {
                            Log.LogDebug(e.GetFullMessage());
                        }
                        // Pauses 60 * 1000 ms, one minute, between passes, with the termination
                        // token passed in.
                        Utils.Wait(60 * 1000, TerminationToken);
                    }
                },
                Queue = "device/rfid/scan",
                Name = "Scan antennas state"
            });
        }

        [PlatformOperation]
        public override void StopService()
        {
            base.StopService();
        }

        /// <summary>
        /// Rescans the channels of every reader while holding the Devices lock. A reader that
        /// throws is skipped silently, so the readers after it are still scanned. The minute loop
        /// calls it, and so does SetDevices after it rebuilds the list.
        /// </summary>
        private void DevicePolling()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    try
                    {
                        device.ReaderDevice.ScanChannels();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Runs a batch channel scan on each reader under the lock. Here an exception is not
        /// caught, so it stops the loop and reaches the caller.
        /// </summary>
        private void InventoryPolling()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    device.ReaderDevice.ScanBatchChannels();
                }
            }
        }

        #region SmartKiosk RFID implementation
        /// <summary>
        /// Runs one enrollment of fixed length: it starts the helper with combining on, waits for
        /// the longest reader scan interval, stops, and returns the helper's snapshot delta.
        /// </summary>
        [PlatformOperation]
        public EnrollItemsRequest EnrollItems()
        {
            // Max throws on an empty list and the catch swallows it, so with no readers the wait
            // stays 1500 ms. With intervals of 1000 and 2500 the wait is 2500 ms.
            int maxTimeout = 1500;

            lock (Devices)
            {
                try
                {
                    maxTimeout = Devices.Max(t => t.ReaderDevice.ScanInterval);
                }
                catch
                {
                }

                ContinuosRFIDHelper.StartEntroll(true);
                // This blocks the calling thread while it holds the lock, so polling and
                // SetDevices wait until the enrollment ends.
                Task.Delay(maxTimeout).Wait();
                ContinuosRFIDHelper.StopEnroll();
            }

            // The result is the delta read after stopping, taken outside the lock; whatever
            // StopEnroll returns is discarded.
            EnrollItemsRequest result = ContinuosRFIDHelper.GetSnapshotDelta();
            return result;
        }

        /// <summary>
        /// Builds one state record per reader, with its serial number and reader state, plus a
        /// record for each channel from 1 to Count.
        /// </summary>
        [PlatformOperation]
        public DeviceStateRequest EnrollDeviceState()
        {
            List<DeviceStateInfo> result = new List<DeviceStateInfo>();

            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    DeviceStateInfo channelResult = new DeviceStateInfo()
                    {
                        DeviceSerialNumber = device.SerialNumber,
                        State = device.ReaderDevice.State
                    };
                    List<ChannelStateInfo> channelStates = new List<ChannelStateInfo>();
                    for (int channelNumber = 1; channelNumber <= device.Channel.Count; channelNumber++)
                    {
                        var channelInfo = device.ReaderDevice.GetChannel(channelNumber);
                        // A channel the reader does not return is left out, so a reader's Channels
                        // array can be shorter than its channel count.
                        if (channelInfo == null) continue;

                        ChannelStateInfo channelState = new ChannelStateInfo();
                        channelState.Channel = channelNumber;
                        // The channel state enum is sent as its integer value.
                        channelState.State = (int)channelInfo.State;
                        channelState.DeviceType = DeviceControllerTypeEnum.RFID;
                        channelStates.Add(channelState);
                    }

                    channelResult.Channels = channelStates.ToArray();
                    result.Add(channelResult);
                }
            }

            DeviceStateRequest stateResult = new DeviceStateRequest()
            {
                Devices = result.ToArray()
            };
            return stateResult;
        }

        /// <summary>
        /// Rebuilds the reader list from the given descriptions. It reads the minimum RSSI once and
        /// each reader's timeout per serial number, then starts one channel scan in the background.
        /// </summary>
        [PlatformOperation]
        public void SetDevices(SmartKioskDeviceInfo[] devices)
        {
            bool useMock = PlatformConfiguration.GetValue("Platform", "Kiosk", "UseMock") == "1";
            string rssiStr = PlatformConfiguration.GetValue("Platform", "Kiosk", "RFID.MinimumRSSI").Trim();
            int minimumRssi = -10000;
            // int.TryParse writes 0 to minimumRssi when the text does not parse, so an empty or
            // non-numeric setting falls back to -10000.
            if (!int.TryParse(rssiStr, out minimumRssi)) minimumRssi = -10000;
            lock (Devices)
            {
                // Readers from an earlier call are dropped from the list before the new ones are
                // added.
                Devices.Clear();
                foreach (var device in devices)
                {
                    // This is the "Timeout.<serial>" key that SetDeviceConfig writes, with 1500
                    // when it is unset.
                    int deviceTimeout = PlatformConfiguration.GetIntValue("Platform", "Devices", "Timeout." + device.SerialNumber, 1500);
                    ISilionRFIDDevice rfidDevice = null;
                    // Only the first channel's Method and Count are used. A device with no
                    // channels makes First throw, and the list is then left with only the readers
                    // added before it.
                    var firstChannel = device.Channels.First();

                    // "mock" builds a simulated reader from the address and channel count. An
                    // empty method builds a real reader that also takes the logger, the timeout,
                    // the minimum RSSI and the profile config.
                    switch (firstChannel.Method)
                    {
                        case "mock":
                            rfidDevice = new RFIDDeviceMock(device.Address, firstChannel.Count);
                            break;
                        case "":
                            rfidDevice = new RFIDDevice(Logger, device.Address, firstChannel.Count, deviceTimeout, minimumRssi, device.ProfileConfig);
                            break;
                    }
                    // Any other method value gives no reader, and that device is left out of the
                    // list.
                    if (rfidDevice == null) continue;

                    Devices.Add(new RFIDChannelDeviceInfo()
                    {
                        Name = device.Name,
                        Type = "RFID reader",
                        Description = "Rfid board (addr: " + device.Address + ")",
                        Firmware = "",
                        SerialNumber = device.SerialNumber,
                        ReaderDevice = rfidDevice,
                        Channel = firstChannel,
                        ProfileConfig = device.ProfileConfig
                    });
                }
            }
            // The scan runs on a thread-pool task that is not awaited, so SetDevices returns
            // before the first scan. The scan takes the lock only after this method has released
            // it.
            Task.Run(DevicePolling);
        }

        [PlatformOperation]
        public bool EnrollStart()
        {
            // Returns false when no readers are set. This method does not take the Devices lock.
            var rfidDevice = Devices.FirstOrDefault();
            if (rfidDevice == null) return false;
            // This key is "CombineTags." and the serial number, as SetDeviceConfig stores it, and it
            // defaults to true. GetDeviceConfig reads the same key. Only the first device's
            // setting applies to the whole enrollment.
            bool combine = PlatformConfiguration.GetBoolValue("Platform", "Devices", "CombineTags." + rfidDevice.SerialNumber, true);
            return ContinuosRFIDHelper.StartEntroll(combine);
        }

        /// <summary>
        /// Passes through to the helper and returns its enrollment result.
        /// </summary>
        [PlatformOperation]
        public EnrollItemsRequest EnrollStop()
        {
            return ContinuosRFIDHelper.StopEnroll();
        }

        /// <summary>
        /// Returns the helper's current snapshot delta without stopping the enrollment.
        /// </summary>
        [PlatformOperation]
        public EnrollItemsRequest EnrollDelta()
        {
            return ContinuosRFIDHelper.GetSnapshotDelta();
        }


        /// <summary>
        /// Builds a full snapshot with one entry per reader channel, from 1 to Count, holding that
        /// channel's current inventory. This method does not take the Devices lock.
        /// </summary>
        public EnrollItemsRequest EnrollItemsAsyncScan()
        {
            List<Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo> snapshot = new List<Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo>();

            foreach (var device in Devices)
            {
                // A failed reader scan is ignored, and the channel inventories that the reader
                // holds are read anyway.
                try { device.ReaderDevice.EnrollItemsAsyncScan(); } catch { }
                // The bank option is parsed once per reader and applied to every tag of that
                // reader.
                int? bank = ParseProfileBank(device.ProfileConfig);
                for (int channelNumber = 1; channelNumber <= device.Channel.Count; channelNumber++)
                {
                    Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo state = new Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo();
                    state.Channel = channelNumber;
                    state.DeviceSerialNumber = device.SerialNumber;
                    state.UIDs = device.ReaderDevice.GetChannelInventory(channelNumber).Select(t => ToTagData(t, bank)).ToArray();
                    snapshot.Add(state);
                }
            }

            EnrollItemsRequest result = new EnrollItemsRequest();
            result.Channels = snapshot.ToArray();

            return result;
        }

        /// <summary>
        /// Reads the optional "bank_data" profile value as JSON and returns its Bank. It returns
        /// null when the profile, its Values, or that entry is missing or null, or when the text
        /// does not deserialize. For example, an entry whose JSON has Bank 2 yields 2.
        /// </summary>
        private static int? ParseProfileBank(ProfileConfig profile)
        {
            if (profile?.Values == null) return null;
            if (!profile.Values.TryGetValue("bank_data", out object bankRaw) || bankRaw == null)
                return null;
            try
            {
                return JsonConvert.DeserializeObject<BankDataOpt>(bankRaw.ToString())?.Bank;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// With bank 2 and non-blank BankData, it builds a new record that carries BankData as Tid
        /// and leaves UserBank empty. In every other case it returns the tag's own TagData
        /// unchanged.
        /// </summary>
        private static TagData ToTagData(TagInfo t, int? bank)
        {
            if (bank == 2 && !string.IsNullOrWhiteSpace(t.BankData))
                return new TagData
                {
                    Antenna       = t.Antenna,
                    Epc           = t.Epc,
                    Tid           = t.BankData,
                    ReadCount     = t.ReadCount,
                    Rssi          = t.Rssi,
                    UserBank      = "",
                    FirstSeen     = t.FirstseenTimestamp,
                };

            return t.TagData;
        }

        public bool StartAsyncScan()
        {
            lock (Devices)
            {
                // The result starts true, so with no readers the method returns true.
                bool result = true;
                foreach (var device in Devices)
                {
                    // Every reader is started even after one fails to start, and the result is
                    // then false.
                    result = device.ReaderDevice.StartAsyncInventory() && result;
                }
                return result;
            }
        }

        /// <summary>
        /// Stops async inventory on each reader under the lock. An exception from one reader stops
        /// the loop, and the later readers are not stopped.
        /// </summary>
        public void StopAsyncScan()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    device.ReaderDevice.StopAsyncInventory();
                }
            }
        }
        #endregion SmartKiosk RFID implementation

        /// <summary>
        /// Applies one named action to the reader with the given serial number. First throws when
        /// no reader has that serial number.
        /// </summary>
        [PlatformOperation]
        public void PerformAction(PerformDeviceActionRequest actionRequest)
        {
            var device = Devices.First(x => x.SerialNumber == actionRequest.SerialNumber);
            switch (actionRequest.Action)
            {
                // Appends a tag with the given EPC to the chosen channel's inventory, with Antenna
                // set to that channel. An empty EPC does nothing, and an EPC already in the list
                // is added again.
                case "AddTag":
                    {
                        // The parameter keys are those GetDeviceConfig offers; the lookup is
                        // exact, so a missing channelId makes First throw.
                        int channelId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                        string tag = "";
                        if (actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                        if (!string.IsNullOrEmpty(tag))
                        {
                            List<TagInfo> tags = device.ReaderDevice.GetChannelInventory(channelId).ToList();
                            tags.Add(new TagInfo() { Epc = tag, Antenna = channelId });
                            device.ReaderDevice.SetChannelInventory(channelId, tags.ToArray());
                        }
                        break;
                    }
                // Removes the first tag with a matching EPC from each channel from 1 to Count.
                // Only a channel that changes is written back.
                case "RemoveTag":
                    {
                        string tag = "";
                        if (actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                        if (!string.IsNullOrEmpty(tag))
                        {
                            for (int i = 0; i < device.Channel.Count; i++)
                            {
                                var tags = device.ReaderDevice.GetChannelInventory(i + 1).ToList();
                                var tagToRemove = tags.FirstOrDefault(t => t.Epc == tag);
                                if (tagToRemove != null)
                                {
                                    tags.Remove(tagToRemove);
                                    device.ReaderDevice.SetChannelInventory(i + 1, tags.ToArray());
                                }
                            }
                        }
                        break;
                    }
                // Moves a tag by first removing it from every channel and then appending a new
                // record to the target.
                case "MoveTag":
                    {
                        string tag = "";
                        if (actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;
                        // channelId is parsed before the EPC check, so a request without it throws
                        // even when the EPC is empty.
                        int channelId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);

                        // A channelId of zero or less makes the move a no-op.
                        if (!string.IsNullOrEmpty(tag) && channelId > 0)
                        {
                            for (int i = 0; i < device.Channel.Count; i++)
                            {
                                var tags = device.ReaderDevice.GetChannelInventory(i + 1).ToList();
                                var tagToRemove = tags.FirstOrDefault(t => t.Epc == tag);
                                if (tagToRemove != null)
                                {
                                    tags.Remove(tagToRemove);
                                    device.ReaderDevice.SetChannelInventory(i + 1, tags.ToArray());
                                }
                            }

                            var channelTags = device.ReaderDevice.GetChannelInventory(channelId).ToList();
                            // Only Epc and Antenna are set on the new record. For example, moving
                            // a tag from channel 1 to channel 3 drops it from channel 1 and adds a
                            // fresh record with Antenna 3.
                            channelTags.Add(new TagInfo() { Epc = tag, Antenna = channelId });
                            device.ReaderDevice.SetChannelInventory(channelId, channelTags.ToArray());
                        }
                        break;
                    }
                case "Refresh":
                    // Rescans this reader at once, without taking the Devices lock.
                    device.ReaderDevice.ScanChannels();
                    break;
                // Unknown action names are ignored.
                default:
                    break;
            }
        }

        [PlatformOperation]
        public DeviceInfo[] GetDevices()
        {
            // ToArray gives the caller a new array, but the device info objects in it are the same
            // ones this service holds.
            return Devices.ToArray();
        }

        /// <summary>
        /// Reports the reader's status with one event per channel from 1 to Count, whose text names
        /// the channel number and its state.
        /// </summary>
        [PlatformOperation]
        public DeviceStatusInfo GetDeviceState(string serialNumber)
        {
            List<DeviceEvent> events = new List<DeviceEvent>();

            RFIDChannelDeviceInfo device = Devices.FirstOrDefault(t =>
                t.SerialNumber == serialNumber);
            // An unknown serial has no channels or events to report, and its status stays Unknown.
            if (device == null) return new DeviceStatusInfo(serialNumber) { Events = new DeviceEvent[0] };

            for (int i = 0; i < device.Channel.Count; i++)
            {
                var channel = device.ReaderDevice.GetChannel(i + 1);
                DeviceEventTypeEnum evType;
                // Only Online counts as Info. Offline and any other state are reported as
                // Error.
                switch (channel.State)
                {
                    case RfidChannelStateEnum.Online:
                        evType = DeviceEventTypeEnum.Info;
                        break;
                    case RfidChannelStateEnum.Offline:
                    default:
                        evType = DeviceEventTypeEnum.Error;
                        break;
                }

                var evMessage = $"Канал {i + 1}: {channel.State.ToString()}";
                // Tag EPCs are appended to the message only when the channel has tags, for example
                // "Канал 2: Online Tags: A1, B2".
                if (channel.Tags.Length != 0)
                {
                    evMessage = evMessage + $" Tags: {string.Join(", ", channel.Tags.Select(t => t.Epc).ToArray())}";
                }

                events.Add(new DeviceEvent()
                {
                    Type = evType,
                    Message = evMessage
                });
            }

            // Status comes from the stored device info, not from the channel states above.
            var result = new DeviceStatusInfo(serialNumber)
            {
                Status = device.Status,
                Events = events.ToArray()
            };

            return result;
        }

        /// <summary>
        /// Stores each parameter under "&lt;key&gt;.&lt;serial&gt;" as text and always returns
        /// true. For example, Timeout 2000 for serial SN1 is stored as "Timeout.SN1" = "2000".
        /// </summary>
        [PlatformOperation]
        public bool SetDeviceConfig(SetDeviceConfigRequest request)
        {
            foreach (var parameter in request.Parameters)
            {
                PlatformConfiguration.SetValue("Platform", "Devices", parameter.Key + "." + request.SerialNumber, parameter.Value.ToString());
                // A new Timeout value is applied at once to the reader named in the request, whose
                // stored value it is.
                if (parameter.Key == "Timeout")
                {
                    foreach (var device in Devices.Where(t => t.SerialNumber == request.SerialNumber))
                    {
                        // Every listed reader with that serial number gets the new ScanInterval.
                        // Other keys, such as CombineTags, are only stored and take effect the
                        // next time they are read.
                        device.ReaderDevice.ScanInterval = Convert.ToInt32(parameter.Value);
                    }
                }
            }
            return true;
        }

        [PlatformOperation]
        public DeviceConfigInfo GetDeviceConfig(string serialNumber)
        {
            // First throws when no reader has the given serial number.
            RFIDChannelDeviceInfo device = Devices.First(x => x.SerialNumber == serialNumber);
            // Mock mode is decided by the reader's runtime type, which SetDevices set from the
            // channel method.
            bool deviceMockMode = device.ReaderDevice is RFIDDeviceMock;
            List<DeviceAction> deviceActions = new List<DeviceAction>();
            List<KeyValue> channelValues = new List<KeyValue>();
            List<KeyValue> epcValues = new List<KeyValue>();

            // The tag-editing actions are offered only for mock readers. Refresh is added in every
            // case.
            if (deviceMockMode)
            {
                for (int channelId = 0; channelId < device.Channel.Count; channelId++)
                {
                    var channel = device.ReaderDevice.GetChannel(channelId + 1);
                    // Only Online channels appear in the channel list, and only their tags appear
                    // in the EPC list. An Offline channel cannot be chosen as a move target.
                    if (channel.State != RfidChannelStateEnum.Online) continue;

                    string antennaStr = (channelId + 1).ToString();
                    channelValues.Add(new KeyValue()
                    {
                        Key = antennaStr,
                        Value = antennaStr
                    });


                    epcValues.AddRange(channel.Tags.Select(t => new KeyValue()
                    {
                        Key = t.Epc,
                        Value = t.Epc
                    }));
                }


                deviceActions.Add(new DeviceAction()
                {
                    Name = "AddTag",
                    Description = "Add tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]{
                        new DeviceConfig()
                        {
                            // The channel choices are the Online channel numbers as text, which
                            // PerformAction parses with Convert.ToInt32.
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelValues.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@string,
                            Name = "epc",
                            Enabled = true,
                            Description = "Tag (epc)",
                        }
                    }
                });

                deviceActions.Add(new DeviceAction()
                {
                    Name = "RemoveTag",
                    Description = "Remove tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]{
                        new DeviceConfig()
                        {
                            // The EPC choices are limited to tags that Online channels already
                            // hold.
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "epc",
                            Values = epcValues.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)",
                        }
                    }
                });

                deviceActions.Add(new DeviceAction()
                {
                    Name = "MoveTag",
                    Description = "Move tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]{
                        new DeviceConfig()
                        {
                            // MoveTag uses the same channel and EPC lists that AddTag and
                            // RemoveTag use.
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelValues.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "epc",
                            Values = epcValues.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)",
                        }
                    }
                });
            }
            // Refresh takes no parameters and maps to the rescan in PerformAction.
            deviceActions.Add(new DeviceAction()
            {
                Name = "Refresh",
                Description = "Refresh channel state",
                Enabled = true,
            });


            // These defaults, 1500 and true, match the fallbacks used in SetDevices and
            // EnrollStart.
            int serverTimeout = PlatformConfiguration.GetIntValue("Platform", "Devices", "Timeout." + serialNumber, 1500);
            bool combineTags = PlatformConfiguration.GetBoolValue("Platform", "Devices", "CombineTags." + serialNumber, true);
            var result = new DeviceConfigInfo()
            {
                Configs = new DeviceConfigGroup[]
                { 
                    new DeviceConfigGroup()
                    {
                        GroupName = "Readers",
                        Actions = deviceActions.ToArray(),
                        Parameters = new DeviceConfig[]
                        {
                            new DeviceConfig()
                            {
                                // The parameter names are the keys that SetDeviceConfig stores
                                // under when a client sends them back.
                                Name = "Timeout",
                                Description = "RFID reader timeout",
                                Type = DeviceParameterTypeEnum.@string,
                                Value = serverTimeout
                            },
                            new DeviceConfig()
                            {
                                Name = "CombineTags",
                                Description = "Combine tags in session",
                                Type = DeviceParameterTypeEnum.@bool,
                                Value = combineTags
                            }
                        }
                    }
                }
            };

            return result;

        }

        [PlatformOperation]
        public string GetVendor()
        {
            // The vendor name is a fixed string.
            return "Silion";
        }
    }
}
