/*
 * Exposes one or more locker control boards as a platform device service that reports RFID channel
 * inventories and lock states, opens and closes locks, and forwards card reads as messages.
 * SetDevices rebuilds the shared Devices list from the supplied board descriptions and per-serial
 * configuration. Every inventory, state and action method then works over that list, several of
 * them under a lock on it. RFID channels and locks are numbered from 1 on each board, and the same
 * numbers flow into requests, status events and the action menus built by GetDeviceConfig.
 * Continuous enrollment is delegated to a helper created in StartService, and card reads from a
 * board and simulated CardRead actions both end in NotifyCard.
 */
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Requests.Messages;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.Core.Models.Services.Messages;
using Elvalin.Kiosk.SmartLocker.Device.Zenrivan.Services;
using Elvalin.Kiosk.SmartLocker.Device.Locks;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Helpers;
using ChannelInfo = Elvalin.Kiosk.SmartLocker.Models.Requests.ChannelInfo;

namespace Elvalin.Kiosk.SmartLocker.Device.Zenrivan
{
    /// <summary>
    /// Acts both as the platform-facing service and as the source object for the continuous RFID
    /// helper, which is handed this instance in StartService.
    /// </summary>
    public class SmartKioskZenrivanService : MessageSourceService, ISmartLockerDeviceService, IDeviceService, ISmartLockerRFIDDeviceService, ISmartLockerRFIDAsyncDevice
    {
        /// <summary>
        /// Used only by NotifyCard to push card-read messages onto the platform's message channel.
        /// </summary>
        private IPlatformProcessor PlatformProcessor { get; set; }
        /// <summary>
        /// Holds per-board settings stored under section "Platform", "Devices" with keys of the
        /// form Name.SerialNumber, for example "Timeout.S7".
        /// </summary>
        private IPlatformConfiguration PlatformConfiguration { get; }

        /// <summary>
        /// Filled by SetDevices. The list itself is also the lock object that SetDevices, the
        /// polling methods, the enrollment scans and EnrollDeviceState synchronize on.
        /// </summary>
        public List<ZenrivanDeviceInfo> Devices { get; set; } = new List<ZenrivanDeviceInfo>();

        /// <summary>
        /// One instance serves EnrollStart, EnrollDelta and EnrollStop until StartService runs
        /// again and replaces it, so those three need the service started first.
        /// </summary>
        private SmartLockerContinuosRFIDHelper ContinuosRFIDHelper { get; set; }

        public SmartKioskZenrivanService(IPlatformLogger<SmartKioskZenrivanService> log, IServiceManager serviceManager, IPlatformProcessor platformProcessor, 
                                        IPlatformConfiguration platformConfiguration) : base(log, serviceManager) 
        {
            this.PlatformProcessor = platformProcessor;
            this.PlatformConfiguration = platformConfiguration;
        }

        /// <summary>
        /// Service name reported to the platform.
        /// </summary>
        public override string Name => "Device.Zenrivan";

        public override ServiceTypeEnum ServiceProcessorType => ServiceTypeEnum.Native;

        /// <summary>
        /// Capability tags advertised to the platform; a fresh array is built on every read.
        /// </summary>
        public override string[] Interfaces
        {
            get
            {
                return new string[] {
                    "Startable2",
                    "Device",
                    "MessagesSource",
                    "INTERFACE_RFID"
                };
            }
        }


        [PlatformOperation]
        public override ServiceConfigResponse GetServiceConfig()
        {
            // Returns a default, empty response; board settings are read per serial from
            // PlatformConfiguration instead.
            return new ServiceConfigResponse();
        }

        [PlatformOperation]
        public override void StartService()
        {
            base.StartService();

            // The helper is built after the base start and receives the service's TaskQueue and
            // TerminationToken as they stand at that point.
            ContinuosRFIDHelper = new SmartLockerContinuosRFIDHelper(this, this.TaskQueue, this.TerminationToken);
        }

        [PlatformOperation]
        public override void StopService()
        {
            // Only the base stop runs; boards in Devices and the continuous helper are left as
            // they are.
            base.StopService();
        }

        /// <summary>
        /// Runs one ScanChannels pass over every board; SetDevices starts it on a background task
        /// once the list is rebuilt. An exception from one board is swallowed so the remaining
        /// boards are still scanned.
        /// </summary>
        void DevicePolling()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    try
                    {
                        device.ZenrivanDevice.ScanChannels();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs a batch scan on every board under the list lock. Unlike DevicePolling it catches
        /// nothing, so a failing board stops the loop and the exception reaches the caller.
        /// </summary>
        void InventoryPolling()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    device.ZenrivanDevice.ScanBatchChannels();
                }
            }
        }

        /// <summary>
        /// Takes a fresh batch inventory and returns one ChannelInfo per RFID channel of every
        /// board, carrying that channel's tag data. For two boards with 4 channels each the request
        /// holds 8 entries, channels 1 to 4 twice, told apart by DeviceSerialNumber.
        /// </summary>
        [PlatformOperation]
        public EnrollItemsRequest EnrollItems()
        {
            // Scanning first makes the inventory read below reflect this call rather than an older
            // scan; the scan takes and releases the list lock before the lock below is taken
            // again.
            InventoryPolling();

            List<ChannelInfo> channels = new List<ChannelInfo>();
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    // Channel ids run from 1 to RFID.Count inclusive, the numbering used
                    // throughout this service.
                    for (var chId = 1; chId <= device.ZenrivanDevice.RFID.Count; chId++)
                    {
                        ChannelInfo ch = new ChannelInfo();
                        ch.Channel = chId;
                        ch.DeviceSerialNumber = device.SerialNumber;

                        // Only TagData of each inventory entry is sent; a channel with no tags
                        // yields an empty UIDs array rather than being left out.
                        ch.UIDs = device.ZenrivanDevice.GetChannelInventory(chId).Select(t => t.TagData).ToArray();
                        channels.Add(ch);
                    }
                }
            }
            
            EnrollItemsRequest req = new EnrollItemsRequest()
            {
                Channels = channels.ToArray()
            };

            return req;
        }


        /// <summary>
        /// Builds a state snapshot per board: the board's own state, then its RFID channels and its
        /// locks in one Channels array. RFID and lock entries reuse the same numbers, so lock 1 and
        /// RFID channel 1 are told apart only by DeviceType. Example: 3 RFID channels and 2 locks
        /// give entries RFID 1, 2, 3, then Lock 1, 2.
        /// </summary>
        [PlatformOperation]
        public DeviceStateRequest EnrollDeviceState()
        {
            List<DeviceStateInfo> devStates = new List<DeviceStateInfo>();
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    DeviceStateInfo req = new DeviceStateInfo()
                    {
                        DeviceSerialNumber = device.SerialNumber,
                        State = device.ZenrivanDevice.State
                    };

                    List<ChannelStateInfo> ch = new List<ChannelStateInfo>();
                    for (var chId = 1; chId <= device.ZenrivanDevice.RFID.Count; chId++)
                    {
                        var chState = device.ZenrivanDevice.GetChannel(chId);
                        // A channel that returns no state is omitted instead of reported, so the
                        // array can be shorter than RFID.Count plus Lock.Count.
                        if (chState == null)
                            continue;

                        // States are sent as the integer values of their enums.
                        ch.Add(new ChannelStateInfo() { Channel = chId, 
                                                            State = (int)chState.State, 
                                                            DeviceType = DeviceControllerTypeEnum.RFID });
                    }

                    // Unlike RFID channels, every lock from 1 to Lock.Count is included.
                    for (int lockId = 1; lockId <= device.ZenrivanDevice.Lock.Count; lockId++)
                    {
                        ch.Add(new ChannelStateInfo()
                        {
                            Channel = lockId,
                            State = (int)device.ZenrivanDevice.GetState(lockId),
                            DeviceType = DeviceControllerTypeEnum.Lock
                        });
                    }

                    req.Channels = ch.ToArray();
                    devStates.Add(req);
                }
            }

            DeviceStateRequest hw = new DeviceStateRequest()
            {
                Devices = devStates.ToArray()
            };
            return hw;
        }

        /// <summary>
        /// Replaces all boards with ones built from the supplied descriptions. Timeout and
        /// RestartInterval are looked up per serial and default to 1500 and 255 when not
        /// configured, so a board with serial S7 reads "Timeout.S7" and "RestartInterval.S7".
        /// </summary>
        [PlatformOperation]
        public void SetDevices(SmartKioskDeviceInfo[] devices)
        {
            Log.LogDebug("Updating zenrivan devices");
            lock (Devices)
            {
                // Boards from a previous call are dropped before the new set is built, all under
                // the lock, so polling and scans that take the lock never see a half-built list.
                Devices.Clear();

                foreach (var device in devices)
                {
                    Log.LogDebug("Creating Zenrivan device " + device.Name + " serial: " + device.SerialNumber);
                    var timeout = PlatformConfiguration.GetIntValue("Platform", "Devices",
                                                        "Timeout." + device.SerialNumber, 1500);

                    var restartInterval = PlatformConfiguration.GetIntValue("Platform", "Devices",
                                                        "RestartInterval." + device.SerialNumber, 255);
                    var cd = new Services.ZenrivanDevice(device.Address,
                        device.BoardAddress, device.Channels, timeout, restartInterval, 
                        Log);
                    // Card reads from this board are forwarded through NotifyCard as platform
                    // messages.
                    cd.CardReadEvent += NotifyCard;

                    // Firmware is left empty and Type is always "Zenrivan"; the description embeds
                    // the board address.
                    Devices.Add(new ZenrivanDeviceInfo() { 
                        Name = device.Name,
                        Type = "Zenrivan",
                        Description = "Zenrivan board (addr: " + device.Address + ")",
                        Firmware = "",
                        SerialNumber = device.SerialNumber,
                        ZenrivanDevice = cd
                    });
                }
            }

            // Polling starts after the lock is released; DevicePolling takes the same lock, so it
            // waits for any caller still holding it.
            Task.Run(DevicePolling);
        }

        /// <summary>
        /// Sends the card number as the Params of a "smartlocker.card.read" message through the
        /// Messages service's send command, under the service's termination token.
        /// </summary>
        private void NotifyCard(string card)
        {
            PlatformProcessor.ProcessCommand("Messages", "send", TerminationToken, new SendMessageRequest()
            {
                Topic = "smartlocker.card.read",
                Params = card
            });
        }

        /// <summary>
        /// Starts continuous enrollment through the helper; returns false without touching the
        /// helper when no board is configured.
        /// </summary>
        [PlatformOperation]
        public bool EnrollStart()
        {
            //на первом девайсе только
            var device = Devices.FirstOrDefault(); 
            if (device == null)
                return false;

            // CombineTags is read for the first board's serial only, defaults to true, and is
            // passed to the helper for this session.
            var combineTags = PlatformConfiguration.GetBoolValue("Platform", "Devices",
                                                        "CombineTags." + device.SerialNumber, true);

            return ContinuosRFIDHelper.StartEntroll(combineTags);
        }

        [PlatformOperation]
        public EnrollItemsRequest EnrollStop()
        {
            return ContinuosRFIDHelper.StopEnroll();
        }

        [PlatformOperation]
        public EnrollItemsRequest EnrollDelta()
        {
            // Returns whatever the helper reports as the snapshot delta, unchanged.
            return ContinuosRFIDHelper.GetSnapshotDelta();
        }

        /// <summary>
        /// Runs each board's async enrollment scan, then reads every channel's inventory in the
        /// same shape as EnrollItems. A board whose scan throws is still read, so its entries show
        /// whatever inventory it held at that point.
        /// </summary>
        public EnrollItemsRequest EnrollItemsAsyncScan()
        {
            List<ChannelInfo> channels = new List<ChannelInfo>();
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    try
                    {
                        device.ZenrivanDevice.EnrollItemsAsyncScan();
                    }
                    catch
                    {

                    }

                    for (var chId = 1; chId <= device.ZenrivanDevice.RFID.Count; chId++)
                    {
                        ChannelInfo ch = new ChannelInfo();
                        ch.Channel = chId;
                        ch.DeviceSerialNumber = device.SerialNumber;

                        ch.UIDs = device.ZenrivanDevice.GetChannelInventory(chId).Select(t => t.TagData).ToArray();
                        channels.Add(ch);
                    }
                }
            }

            EnrollItemsRequest req = new EnrollItemsRequest()
            {
                Channels = channels.ToArray()
            };

            return req;
        }


        /// <summary>
        /// All devices are started even after one fails; the result is false if any failed. With
        /// no devices it returns true.
        /// </summary>
        public bool StartAsyncScan()
        {
            lock (Devices)
            {
                var started = true;
                foreach (var device in Devices)
                {

                    // The device call sits on the left so it runs for every board; with started on
                    // the left, short-circuit evaluation would skip the boards after the first
                    // failure.
                    started = device.ZenrivanDevice.StartAsyncInventory() && started;
                }

                return started;
            }
        }

        /// <summary>
        /// Stops the async inventory on each board in turn under the list lock; nothing is returned
        /// and no exception is caught.
        /// </summary>
        public void StopAsyncScan()
        {
            lock (Devices)
            {
                foreach (var device in Devices)
                {
                    device.ZenrivanDevice.StopAsyncInventory();
                }
            }
        }

        /// <summary>
        /// Runs one named action on the board whose serial matches; First throws
        /// InvalidOperationException for an unknown serial, and an action name not listed below
        /// does nothing. Channel ids come from the "channelId" parameter parsed with
        /// Convert.ToInt32, so a missing key or non-numeric text throws before anything changes.
        /// </summary>
        [PlatformOperation]
        public void PerformAction(Core.Models.Requests.Device.PerformDeviceActionRequest actionRequest)
        {
            var device = Devices.First(x => x.SerialNumber == actionRequest.SerialNumber);
            switch(actionRequest.Action)
            {
                // Appends a tag to one channel's inventory by reading it, adding to the copy and
                // writing the whole array back. An empty or missing epc leaves the inventory
                // unchanged.
                case "AddTag":
                    {
                        var chid = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                        var tag = "";
                        if(actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;

                        if (!string.IsNullOrEmpty(tag))
                        {
                            var tagsList = device.ZenrivanDevice.GetChannelInventory(chid).ToList();
                            tagsList.Add(new TagInfo() { Epc = tag, Antenna = chid});

                            device.ZenrivanDevice.SetChannelInventory(chid, tagsList.ToArray());
                        }
                    }
                    break;

                // Removes the first entry with the given EPC from each channel that has one,
                // checking channels 1 to RFID.Count, so a tag present on several channels is
                // removed from all of them.
                case "RemoveTag":
                    {
                        var tag = "";
                        if (actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;

                        if (!string.IsNullOrEmpty(tag))
                        {
                            for (var i = 0; i < device.ZenrivanDevice.RFID.Count; i++)
                            {
                                var tagsList = device.ZenrivanDevice.GetChannelInventory(i + 1).ToList();
                                var tagRem = tagsList.FirstOrDefault(t => t.Epc == tag);
                                if (tagRem != null)
                                {
                                    tagsList.Remove(tagRem);
                                    device.ZenrivanDevice.SetChannelInventory(i + 1, tagsList.ToArray());
                                }
                            }
                        }
                    }
                    break;

                // Moves a tag by first clearing it from every channel as RemoveTag does, then
                // appending it to the target channel. Example: EPC E1 on channel 2 with channelId
                // 3 ends up only on channel 3.
                case "MoveTag":
                    {
                        var tag = "";
                        if (actionRequest.Parameters.ContainsKey("epc"))
                            tag = actionRequest.Parameters.First(t => t.Key == "epc").Value;

                        // channelId is parsed before the checks below, so it must be present even
                        // when epc is empty.
                        var chid = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);

                        // A zero or negative channel id, or an empty epc, leaves all inventories
                        // untouched.
                        if (!string.IsNullOrEmpty(tag) && chid > 0)
                        {
                            for (var i = 0; i < device.ZenrivanDevice.RFID.Count; i++)
                            {
                                var tagsList = device.ZenrivanDevice.GetChannelInventory(i + 1).ToList();
                                var tagRem = tagsList.FirstOrDefault(t => t.Epc == tag);
                                if (tagRem != null)
                                {
                                    tagsList.Remove(tagRem);
                                    device.ZenrivanDevice.SetChannelInventory(i + 1, tagsList.ToArray());
                                }
                            }

                                var tagsListRem = device.ZenrivanDevice.GetChannelInventory(chid).ToList();
                                tagsListRem.Add(new TagInfo() { Epc = tag, Antenna = chid});

                                device.ZenrivanDevice.SetChannelInventory(chid, tagsListRem.ToArray());
                            
                        }
                    }
                    break;
                case "Refresh":
                    {
                        // Runs a batch scan on this board only, outside the list lock.
                        device.ZenrivanDevice.ScanBatchChannels();
                    }
                    break;

                case "Open":
                    {
                        var locId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                        // The lock id goes to OpenLock as given; the choices shown for Open come
                        // from GetDeviceConfig.
                        device.ZenrivanDevice.OpenLock(locId);
                    }
                    break;
                
                case "Close":
                    {
                        var locId = Convert.ToInt32(actionRequest.Parameters.First(t => t.Key == "channelId").Value);
                        device.ZenrivanDevice.CloseLock(locId);
                    }
                    break;

                case "CardRead":
                    {
                        var card = actionRequest.Parameters.First(t => t.Key == "cardNumber").Value;
                        // A simulated card read follows the same path as a real one from a board.
                        NotifyCard(card);
                    }
                    break;
            }
        }

        [PlatformOperation]
        public DeviceInfo[] GetDevices()
        {
            // Returns a new array of the current boards, read without the list lock; a later
            // SetDevices does not change the returned array.
            var devices = this.Devices.ToArray();
            return devices;
        }

        /// <summary>
        /// Turns a board's channels and locks into readable status events: one event per RFID
        /// channel that reports a state, then one per lock, with the board's Status copied over.
        /// </summary>
        [PlatformOperation]
        public DeviceStatusInfo GetDeviceState(string serialNumber)
        {
            var events = new List<DeviceEvent>();

            var device = this.Devices.FirstOrDefault(t => t.SerialNumber == serialNumber);
            // An unknown serial has no channels or events to report, and its status stays Unknown.
            if (device == null) return new DeviceStatusInfo(serialNumber) { Events = new DeviceEvent[0] };

            // Channels that return no state are skipped, as in EnrollDeviceState. Only Online
            // counts as Info, and any other state is reported as Warning.
            for (var i = 0; i < device.ZenrivanDevice.RFID.Count; i++)
            {
                var rdr = device.ZenrivanDevice.GetChannel(i + 1);
                if (rdr == null) continue;
                DeviceEventTypeEnum evtype =
                    rdr.State switch
                    {
                        RfidChannelStateEnum.Online => DeviceEventTypeEnum.Info,
                        _ => DeviceEventTypeEnum.Warning,
                    };
                // Example message: "RFID Канал 2: Online Tags: E1, E2"; the Tags part is added
                // only when the channel holds at least one tag.
                var tagsStr = $"RFID Канал {i + 1}: " + rdr.State.ToString();
                if(rdr.Tags.Length > 0)
                    tagsStr += " Tags: " + string.Join(", ", rdr.Tags.Select(t => t.Epc).ToArray());

                events.Add(new DeviceEvent() { Type = evtype, Message = tagsStr });
            }

            for (var i = 0; i < device.ZenrivanDevice.Lock.Count; i++)
            {
                var rdr = device.ZenrivanDevice.GetState(i + 1);

                // An open lock is reported as Error, a closed one as Info, and anything else as
                // Warning.
                DeviceEventTypeEnum evtype =
                    rdr switch
                    {
                        LockStatusEnum.Close => DeviceEventTypeEnum.Info,
                        LockStatusEnum.Open => DeviceEventTypeEnum.Error,
                        _ => DeviceEventTypeEnum.Warning,
                    };

                // Example message: "Lock Канал #1: Close".
                events.Add(new DeviceEvent() { Type = evtype, Message = $"Lock Канал #{i + 1}: " + rdr.ToString() });
            }

            return new DeviceStatusInfo(serialNumber)
            {
                Status = device.Status,
                Events = events.ToArray()
            };
        }

        /// <summary>
        /// Stores each parameter under the key Name.SerialNumber, so Timeout 2000 for serial S7
        /// becomes "Timeout.S7" = "2000", and always returns true. Stored values are read again by
        /// SetDevices, GetDeviceConfig and EnrollStart.
        /// </summary>
        [PlatformOperation]
        public bool SetDeviceConfig(Core.Models.Requests.Device.SetDeviceConfigRequest request)
        {
            foreach (var item in request.Parameters)
            {
                PlatformConfiguration.SetValue("Platform", "Devices", item.Key + "." + request.SerialNumber, item.Value.ToString());
                // Timeout and RestartInterval are also pushed right away to the running board
                // with request.SerialNumber.
                if (item.Key == "Timeout")
                {
                    foreach (var dev in this.Devices.Where(d => d.SerialNumber == request.SerialNumber))
                    {
                        // The stored Timeout value is applied to the board's ScanInterval.
                        dev.ZenrivanDevice.ScanInterval = Convert.ToInt32(item.Value);
                    }
                }

                if (item.Key == "RestartInterval")
                {
                    foreach (var dev in this.Devices.Where(d => d.SerialNumber == request.SerialNumber))
                    {
                        dev.ZenrivanDevice.RestartInterval = Convert.ToInt32(item.Value);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Describes the settings and actions the platform can show for one board; First throws
        /// InvalidOperationException for an unknown serial. AddTag, RemoveTag and MoveTag are
        /// offered only when the board's RFID method is "mock", while Refresh, the lock actions and
        /// CardRead are always offered.
        /// </summary>
        [PlatformOperation]
        public DeviceConfigInfo GetDeviceConfig(string serialNumber)
        {
            var device = this.Devices.First(x => x.SerialNumber == serialNumber);
            var mock = device.ZenrivanDevice.RFID.Method == "mock";

            var actions = new List<DeviceAction>();

            // Choice lists for enum parameters; each entry uses the same text as Key and Value.
            var channelsWithoutTagsList = new List<KeyValue>();
            var channelsWithTagsList = new List<KeyValue>();
            var epcList = new List<KeyValue>();

            if (mock)
            {
                for (var i = 0; i < device.ZenrivanDevice.RFID.Count; i++)
                {
                    var rdr = device.ZenrivanDevice.GetChannel(i + 1);
                    // Only Online channels are offered as targets, and only their tags appear in
                    // the EPC list. Tags on offline channels cannot be picked for RemoveTag or
                    // MoveTag here.
                    if (rdr.State != RfidChannelStateEnum.Online)
                        continue;

                    var rdrid = (i + 1).ToString();
                    channelsWithoutTagsList.Add(new KeyValue() { Key = rdrid, Value = rdrid });
                    epcList.AddRange(rdr.Tags.Select(t => new KeyValue() { Key = t.Epc, Value = t.Epc }));
                }

                // AddTag takes its channel from the Online channels and a free-text EPC, under the
                // parameter names PerformAction reads.
                actions.Add(new DeviceAction()
                {
                    Name = "AddTag",
                    Description = "Add tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelsWithoutTagsList.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@string,
                            Name = "epc",
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });

                // RemoveTag offers only EPCs currently on Online channels.
                actions.Add(new DeviceAction()
                {
                    Name = "RemoveTag",
                    Description = "Remove tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "epc",
                            Values = epcList.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });

                // MoveTag reuses both lists, so its target channels and EPC choices are the same
                // as in AddTag and RemoveTag.
                actions.Add(new DeviceAction()
                {
                    Name = "MoveTag",
                    Description = "Move tagged object",
                    Enabled = true,
                    Params = new DeviceConfig[]
                    {
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "channelId",
                            Values = channelsWithoutTagsList.ToArray(),
                            Enabled = true,
                            Description = "Channel"
                        },
                        new DeviceConfig()
                        {
                            Type = DeviceParameterTypeEnum.@enum,
                            Name = "epc",
                            Values = epcList.ToArray(),
                            Enabled = true,
                            Description = "Tag (epc)"
                        }
                    }
                });
            }

            actions.Add(new DeviceAction()
            {
                Name = "Refresh",
                Description = "Inventory items",
                Enabled = true
            });

            // Same keys and defaults as SetDevices, so the shown values match what a new board
            // would be built with.
            var timeout = PlatformConfiguration.GetIntValue("Platform", "Devices",
                                                "Timeout." + serialNumber, 1500);

            var restartInterval = PlatformConfiguration.GetIntValue("Platform", "Devices",
                                                "RestartInterval." + serialNumber, 255);

            var CombineTags = PlatformConfiguration.GetBoolValue("Platform", "Devices",
                                                                "CombineTags." + serialNumber, true);

            var openLockList = new List<KeyValue>();
            var closeLockList = new List<KeyValue>();
            
            // Locks are split by current state: a Close lock is listed as a choice for Open, and
            // any lock not Close, including one in another state, is listed for Close. Example:
            // lock 1 Close and lock 2 Open give Open choices {1} and Close choices {2}.
            for (var lockid = 0; lockid < device.ZenrivanDevice.Lock.Count; lockid++)
            {
                if(device.ZenrivanDevice.GetState(lockid + 1) != LockStatusEnum.Close)
                {
                    var locksId = (lockid + 1).ToString();
                    closeLockList.Add(new KeyValue() { Key = locksId, Value = locksId });
                }
                else
                {
                    var locksId = (lockid + 1).ToString();
                    openLockList.Add(new KeyValue() { Key = locksId, Value = locksId });
                }
            }

            return new DeviceConfigInfo()
            {
                Configs = new DeviceConfigGroup[]{
                            new DeviceConfigGroup()
                            {
                                GroupName = "Readers",
                                Actions = actions.ToArray(),
                                Parameters = new DeviceConfig[]
                                {
                                    new DeviceConfig()
                                    {
                                        // These parameter names match the keys SetDeviceConfig
                                        // acts on, so edits come back as Timeout, RestartInterval
                                        // and CombineTags.
                                        Name = "Timeout",
                                        Description = "RFID reader timeout",
                                        Type = DeviceParameterTypeEnum.@string,
                                        Value = timeout
                                    },
                                    new DeviceConfig()
                                    {
                                        Name = "RestartInterval",
                                        Description = "RFID restart scan interval",
                                        Type = DeviceParameterTypeEnum.@string,
                                        Value = restartInterval
                                    },
                                    new DeviceConfig()
                                    {
                                        Name = "CombineTags",
                                        Description = "Combine tags in session",
                                        Type = DeviceParameterTypeEnum.@bool,
                                        Value = CombineTags
                                    }
                                }
                            },
                            new DeviceConfigGroup()
                            {
                                GroupName = "Locks",
                                Actions = new DeviceAction[] {
                                    new DeviceAction()
                                    {
                                        Name = "Open",
                                        Description = "Open lock",
                                        Enabled = true,
                                        Params = new DeviceConfig[]
                                        {
                                            new DeviceConfig()
                                            {
                                                Type = DeviceParameterTypeEnum.@enum,
                                                Name = "channelId",
                                                Values = openLockList.ToArray(),
                                                Enabled = true,
                                                Description = "Channel"
                                            },
                                        }
                                    },

                                    new DeviceAction()
                                    {
                                        Name = "Close",
                                        Description = "Close lock",
                                        Enabled = true,
                                        Params = new DeviceConfig[]
                                        {
                                            new DeviceConfig()
                                            {
                                                Type = DeviceParameterTypeEnum.@enum,
                                                Name = "channelId",
                                                Values = closeLockList.ToArray(),
                                                Enabled = true,
                                                Description = "Channel"
                                            },
                                        }
                                    },
                                },
                                Parameters = new DeviceConfig[] { }
                            },
                             new DeviceConfigGroup()
                            {
                                GroupName = "Reader",
                                Actions = new DeviceAction[] {
                                    new DeviceAction()
                                    {
                                        // Lets an operator inject a card number; PerformAction
                                        // sends it through NotifyCard.
                                        Name = "CardRead",
                                        Description = "Card read",
                                        Enabled = true,
                                        Params = new DeviceConfig[]
                                        {
                                            new DeviceConfig()
                                            {
                                                Type = DeviceParameterTypeEnum.@string,
                                                Name = "cardNumber",
                                                Enabled = true,
                                                Description = "Card number"
                                            },
                                        }
                                    }
                                },
                                Parameters = new DeviceConfig[] { }
                            },
                },
            };
        }

        [PlatformOperation]
        public string GetVendor()
        {
            // Fixed vendor name for every board this service drives.
            return "Zenrivan";
        }
    }
}
