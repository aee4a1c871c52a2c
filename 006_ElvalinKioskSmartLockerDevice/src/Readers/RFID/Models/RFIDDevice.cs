/*
 * Drives a networked RFID reader over HTTP and keeps a list of numbered antenna channels, each
 * with an Online/Offline state and its current tags. Construction builds the HTTP gate and channel
 * list, reboots the reader, writes profile parameters to it, and then leaves it Idle. A device
 * state, changed under a lock on the instance, keeps channel scans and inventory from overlapping.
 * Channel scans probe the antennas one by one to mark each Online or Offline. Batch scans run the
 * reader's asynchronous inventory on Online antennas and poll its tags until ScanInterval is used
 * up. Reader error codes drive recovery: "not running" triggers a rescan, and a lost session
 * restarts the inventory.
 */
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Models.Common;
using Elvalin.Kiosk.SmartLocker.Models.Configuration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using DeviceStateEnum = Elvalin.Kiosk.SmartLocker.Models.Enums.DeviceStateEnum;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models;

public class RFIDDevice : ISilionRFIDDevice, IRFIDDevice
{
    /// <summary>
    /// This profile key is skipped when parameters are written during setup; StartAsyncInventory
    /// reads it instead, as the bank data option of the start request.
    /// </summary>
    private const string BANK_DATA_OPTION = "bank_data";
    private int _scanInterval = 250;
    private DateTime lastRebootTime = DateTime.MinValue;
    /// <summary>
    /// Any state but Offline counts as online here, so a reader in Error or Inventory is still
    /// ready if it has a gate and at least one channel.
    /// </summary>
    public bool IsReady => Gate != null && Channels.Count > 0 && Online;
    bool Online => DeviceState != RfidDeviceState.Offline;

    public int ScanInterval
    {
        get => _scanInterval;
        set
        {
            _scanInterval = value;
            // The gate timeout tracks 1.5 times the interval, truncated by the cast: 250 gives 375
            // and 333 gives 499.
            if (Gate != null) Gate.Timeout = (int)(ScanInterval * 1.5);
        }
    }

    IHttpGate Gate { get; set; }

    IPlatformLogger Logger { get; }
    /// <summary>
    /// A tag read is kept only when its Rssi is strictly greater than this value.
    /// </summary>
    int MinRSSI { get; set; } = -10000;
    List<ChannelInfo> Channels { get; set; } = new();

    ProfileConfig Profile { get;}
    RfidDeviceState DeviceState { get; set; }

    /// <summary>
    /// A reader that has just been configured reports Error, because SetConfig creates every
    /// channel Offline and only a channel scan marks channels Online. The Error device state is not
    /// reflected here; only Offline is.
    /// </summary>
    public DeviceStateEnum State
    {
        get
        {
            if (!Online)
                return DeviceStateEnum.Offline;

            if (Channels.Count is 0)
                return DeviceStateEnum.Unknown;

            if (Channels.Any(t => t.State is RfidChannelStateEnum.Offline))
                return DeviceStateEnum.Error;

            return DeviceStateEnum.Online;
        }
    }

    /// <summary>
    /// Gate stays null until SetConfig runs, and the scan and inventory methods return early while
    /// it is null.
    /// </summary>
    public RFIDDevice()
    {
    }

    /// <summary>
    /// Logger is assigned first because SetConfig passes it to the gate and SetState logs through
    /// it. SetConfig must run before ScanInterval is set so the gate timeout is updated. InitDevice
    /// blocks for the reboot plus five seconds before the reader is made Idle.
    /// </summary>
    public RFIDDevice(IPlatformLogger log, string address, int maxChannels,int scanInterval = 250, int minRSSI = -10000, ProfileConfig profileConfig = null)
    {
        Logger = log;
        SetConfig(address, maxChannels);
        ScanInterval = scanInterval;
        MinRSSI = minRSSI;
        Profile = profileConfig;

        SetState(RfidDeviceState.Offline);
        InitDevice();
        
        SetState(RfidDeviceState.Idle);
    }

    /// <summary>
    /// Refuses only a move between the two busy states, ChannelScan and Inventory, including
    /// re-entering the same one. For example, ChannelScan during Inventory returns false, while
    /// Offline or Idle during Inventory is accepted. The lock makes the check and the assignment
    /// one step.
    /// </summary>
    private bool SetState(RfidDeviceState state)
    {
        var allowedCases = new[] {RfidDeviceState.ChannelScan, RfidDeviceState.Inventory};

        lock (this)
        {
            if (allowedCases.Contains(state) && allowedCases.Contains(DeviceState)) return false;

            Logger.LogInformation("Setting device state: " + state);
            DeviceState = state;

            return true;
        }
    }
    private void InitDevice()
    {
        // The fixed five-second wait after the reboot comes before any parameter is written to the
        // reader.
        Gate.RebootAsync().Wait();
        Task.Delay(5000).Wait();

        if (Profile?.Values is not null)
        {
            foreach (var item in Profile.Values)
                try
                {
                    if (item.Key == BANK_DATA_OPTION)
                    {
                        continue;
                    }

                    // The key is matched to a parameter name through the enum's member values;
                    // keys with no match are only logged, and a failure on one parameter is logged
                    // without stopping the others.
                    if (ParamResolver.GetEnumByEnumMemberValue<RfidParameterName>(item.Key, true) is {} param)
                        Gate.SetParameterAsync(new RfidParameter<object>
                        {
                            RfidParameterName = param,
                            RfidParameterValue = item.Value
                        }).Wait();
                    else
                    {
                        Logger.LogWarning($"Parameter {item.Key} not found in dictionary");
                    }
                }
                catch (Exception e)
                {
                    Logger.LogError(
                        $"Failed to set device parameter {item.Key} value: {item.Value} error: {e.GetFullMessage()}");
                }
        }
    }

    // scan all channels (Channel Scan Mode)
    public void ScanChannels()
    {
        if (Gate == null) return;
        // Returns without scanning while an inventory or another channel scan is running.
        if (!SetState(RfidDeviceState.ChannelScan)) return;

        ChannelInfo[] channels;
        lock (Channels)
        {
            // A snapshot keeps the list lock free during the HTTP calls. The ChannelInfo objects
            // are shared with Channels, so the state changes below still show in the list.
            channels = Channels.ToArray();
        }

        // error is raised by the first channel that answers with an error code and stays up, so
        // such a channel leaves the reader in Error after the scan.
        var error = false;
        try
        {
            foreach (var channel in channels)
                try
                {
                    // Probes a single antenna with a short 75 ms timeout, so a scan of N channels
                    // takes about N times 125 ms or more, counting the pause.
                    var task = Gate.GetInventoryAsync(new GetInventoryRequest { Antennas = new[] { channel.ChannelId }, Timeout = 75 });
                    task.Wait();

                    lock (Channels)
                    {
                        switch (task.Result.ErrCode)
                        {
                            case 0:
                                channel.State = RfidChannelStateEnum.Online;
                                break;
                            case 100003:
                                // A reader error 100003 triggers a full reboot and reconfigure,
                                // then a fresh channel scan, but at most once per 60 seconds so a
                                // reader that keeps failing cannot loop into back-to-back reboots.
                                // The rebooted reader is Idle, as after construction, so the
                                // fresh scan is not refused as overlapping this one.
                                if ((DateTime.Now - lastRebootTime).TotalSeconds > 60)
                                {
                                    lastRebootTime = DateTime.Now;
                                    InitDevice();
                                    RescanChannels();
                                    return;
                                }
                                // Inside the 60-second window the error is ignored: the channel
                                // keeps its state and the scan goes on.
                                break;
                            // This code leaves the channel's state unchanged and is not counted as
                            // an error.
                            case 20010: break;
                            default:
                                Logger.LogError($"Error code: {task.Result.ErrCode} for {channel.ChannelId}"); 
                                error = true;
                                channel.State = RfidChannelStateEnum.Offline;
                                break;
                        }
                    }

                    // Add a small delay between channel scans
                    Task.Delay(50).Wait();
                }
                catch (Exception e)
                {
                    // A wrapped HttpRequestException (the reader cannot be reached) marks the reader
                    // Offline, which the end of the scan keeps; any failure marks this channel
                    // Offline.
                    if (e.InnerException is HttpRequestException)
                    {
                        // This is accepted during ChannelScan, and the finally below then leaves
                        // Offline in place.
                        SetState(RfidDeviceState.Offline);
                    }

                    lock (Channels)
                    {
                        Logger.LogError($"Exception: {channel.ChannelId} -- " + e.Message);
                        channel.State = RfidChannelStateEnum.Offline;
                    }
                }
        }
        finally
        {
            // Ends this scan only: on the reboot path the nested scan has already set its own state,
            // and a reader found Offline stays so until a later scan reaches it.
            if (DeviceState == RfidDeviceState.ChannelScan) SetState(error ? RfidDeviceState.Error : RfidDeviceState.Idle);
        }
    }
    /// <summary>
    /// Scans the channels afresh from Idle, for a reader that has no inventory running (or was
    /// just rebooted), so the scan is not refused as overlapping the state it leaves.
    /// </summary>
    private void RescanChannels()
    {
        SetState(RfidDeviceState.Idle);
        ScanChannels();
    }

    /// <summary>
    /// Waits ScanInterval in total, in steps of at most 500 ms, and polls the tags after each step.
    /// For example, 1200 gives waits of 500, 500 and 200 with three polls, and then a stop. If the
    /// start fails, nothing is polled or stopped.
    /// </summary>
    public void ScanBatchChannels()
    {
        if (Gate == null) return;
        
        if (!StartAsyncInventory()) return;

        var timeLeft = ScanInterval;
        while (timeLeft > 0)
        {
            var currentWait = Math.Min(500, timeLeft);
            Task.Delay(currentWait).Wait();
            timeLeft -= currentWait;
            EnrollItemsAsyncScan();
        }
        StopAsyncInventory();
    }
    /// <summary>
    /// Runs one synchronous inventory across the Online antennas, with ScanInterval as the reader
    /// timeout. Channels outside that set keep their previous tags.
    /// </summary>
    public void ScanBatchChannelsOld()
    {
        if (Gate == null) return;
        var needRescan = false;

        int[] activeChannels;

        lock (Channels)
        {
            activeChannels = Channels.Where(t => t.State is RfidChannelStateEnum.Online).Select(t => t.ChannelId).ToArray();
        }
        var task = Gate.GetInventoryAsync(new GetInventoryRequest {Antennas = activeChannels, Timeout=ScanInterval});
        task.Wait();
        lock (Channels)
        {
            switch (task.Result.ErrCode)
            {
                case 0:
                    var itemList = new List<TagInfo>();

                    // Each unique code is kept once, using its strongest read. For example, a code
                    // read at -60 on antenna 1 and at -50 on antenna 2 goes only to channel 2. On
                    // equal Rssi the first read in the response wins.
                    var items = task.Result.Result.Where(t => t.Rssi > MinRSSI)
                        .Select(t => t.TagData.GetUniqueCode()).Distinct();

                    foreach (var item in items)
                    {
                        var matches = task.Result.Result.Where(t => t.TagData.GetUniqueCode() == item).ToArray();
                        var maxRssi = matches.Max(t => t.Rssi);
                        itemList.Add( matches.First(t=>t.Rssi == maxRssi));
                    }
                    foreach (var ch in Channels)
                    {
                        if (!activeChannels.Contains(ch.ChannelId))
                            continue;
                        ch.Tags = itemList.Where(t => t.Antenna == ch.ChannelId).ToArray();
                    }

                    break;
                //inventory is not running
                case 100009:
                    needRescan = true;
                    break;
            }
        }

        // The rescan runs after the list lock is released, because ScanChannels takes that lock
        // itself.
        if (needRescan) ScanChannels();
    }

    /// <summary>
    /// An unknown channel id yields an empty array; otherwise the channel's stored array is
    /// returned as it is.
    /// </summary>
    public TagInfo[] GetChannelInventory(int channelId)
    {
        TagInfo[] result;
        lock (Channels)
        {
            var channel = Channels.FirstOrDefault(t => t.ChannelId == channelId);

            if (channel is null)
                result = Array.Empty<TagInfo>();
            else
                result = channel.Tags;
        }

        return result;
    }

    /// <summary>
    /// Returns the live ChannelInfo held in the list, or null for an unknown id.
    /// </summary>
    public ChannelInfo GetChannel(int channelId)
    {
        lock (Channels)
        {
            return Channels.FirstOrDefault(t => t.ChannelId == channelId);
        }
    }

    /// <summary>
    /// Replaces a channel's tags; an unknown channel id is ignored.
    /// </summary>
    public void SetChannelInventory(int channelId, TagInfo[] tags)
    {
        lock (Channels)
        {
            var channel = Channels.FirstOrDefault(t => t.ChannelId == channelId);
            if (channel is not null)
                channel.Tags = tags;
        }
    }

    public void SetConfig(string address, int maxChannels)
    {
        
        // A new gate is created on every call, always on port 8080.
        Gate = new HttpGate(new RfidOptions {Http = new RfidOptionsHttp { Host = address, Port = 8080 }}, Logger);
        Gate.Timeout = (int)(ScanInterval * 1.5);

        // After a later reconfiguration the reader stays Offline until a channel scan ends it in
        // Idle or Error, because StartAsyncInventory accepts only Idle.
        SetState(RfidDeviceState.Offline);
        
        lock (Channels)
        {
            // Every channel starts as Offline and only becomes Online after a successful scan, so
            // inventory ignores channels that were never checked.
            Channels.Clear();
            for (var i = 0; i < maxChannels; i++)
                Channels.Add(new ChannelInfo {ChannelId = i + 1, State = RfidChannelStateEnum.Offline});
        }
    }

    /// <summary>
    /// Starts only from Idle, so a reader in Error or Offline is refused. Inventory is set before
    /// the request goes out, which makes a concurrent channel scan refuse to start.
    /// </summary>
    public bool StartAsyncInventory()
    {
        bool needRescan = false, result = false;
        
        if (Gate is null) return false;
        if(DeviceState != RfidDeviceState.Idle) return false;

        SetState(RfidDeviceState.Inventory);
        
        int[] activeChannels;
        lock (Channels)
        {
            activeChannels = Channels.Where(t => t.State is RfidChannelStateEnum.Online).Select(t => t.ChannelId).ToArray();
        }

        var request = new StartAsynceInventoryRequest { Antennas = activeChannels };
        // The option is deserialized from its string form on every start.
        if(Profile is not null && Profile.Values.ContainsKey(BANK_DATA_OPTION) && Profile.Values[BANK_DATA_OPTION] is not null)
        {
            request.BankDataOpt = JsonConvert.DeserializeObject<BankDataOpt>(Profile.Values[BANK_DATA_OPTION].ToString());

        }

        try
        {
            var task = Gate.StartAsyncInventoryAsync(request);
            task.Wait();

            lock (Channels)
            {
                switch (task.Result.ErrCode)
                {
                    case 0:
                    //Async Inventory already started
                    case 20010:
                        result = true;
                        break;

                    //inventory is not running
                    case 100009:
                        needRescan = true;
                        break;
                }
            }
        }
        finally
        {
            // A start that did not succeed leaves the reader Idle, as StopAsyncInventory does.
            if (!result) SetState(RfidDeviceState.Idle);
        }

        // The finally has already restored Idle, so this scan is not refused; the method still
        // returns false.
        if (needRescan) ScanChannels();

        return result;
    }

    /// <summary>
    /// Returns true only for error code 0. Any other code, or an exception from the request, still
    /// leaves the reader Idle through the finally, except on the rescan path.
    /// </summary>
    public bool StopAsyncInventory()
    {
        if (Gate == null) return false;

        bool needRescan = false, result = false;
        try
        {
            var task = Gate.StopAsyncInventoryAsync(); 
           
            task.Wait();

            lock (Channels)
            {
                switch (task.Result.ErrCode)
                {
                    case 0:
                        result = true;
                        break;
                    //inventory is not running
                    case 100009:
                        needRescan = true;
                        break;
                }
            }

            // The rescan sets the state itself, so the finally below leaves it.
            if (needRescan) RescanChannels();
        }
        finally
        {
            if (!needRescan) SetState(RfidDeviceState.Idle);
        }

        return result;
    }

    /// <summary>
    /// Fetches the tags the running asynchronous inventory has collected and shares them among the
    /// channels, using the same strongest-read rule as ScanBatchChannelsOld.
    /// </summary>
    public void EnrollItemsAsyncScan()
    {
        if (Gate == null) return;
        bool needRescan = false, invalidSession = false;

        int[] activeChannels;

        lock (Channels)
        {
            // The set of active channels is taken before the request, so a channel marked Offline
            // during the call still receives tags in this pass.
            activeChannels = Channels.Where(t => t.State is RfidChannelStateEnum.Online).Select(t => t.ChannelId).ToArray();
        }

        var task = Gate.GetAsyncTagsAsync();
        task.Wait();
        lock (Channels)
        {
            switch (task.Result.ErrCode)
            {
                case 0:
                    var itemList = new List<TagInfo>();

                    var items = task.Result.Result.Where(t => t.Rssi > MinRSSI)
                        .Select(t => t.TagData.GetUniqueCode()).Distinct();

                    foreach (var item in items)
                    {
                        var matches = task.Result.Result.Where(t => t.TagData.GetUniqueCode() == item).ToArray();
                        var maxRssi = matches.Max(t => t.Rssi);
                        var firstItem = matches.First(t=>t.Rssi == maxRssi);

                        // A read that the reader returned without a first-seen time is stamped
                        // with the current Unix time in seconds.
                        if (firstItem.FirstseenTimestamp == 0)
                            firstItem.FirstseenTimestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

                        itemList.Add(firstItem);
                    }
                    // Channels not Online have their tags cleared, so a channel that went
                    // Offline stops reporting stale contents.
                    foreach (var ch in Channels)
                    {
                        if (!activeChannels.Contains(ch.ChannelId))
                        {
                            ch.Tags = Array.Empty<TagInfo>();
                        }
                        else
                            ch.Tags = itemList.Where(t => t.Antenna == ch.ChannelId).ToArray();
                    }

                    break;
                case 100009:
                    needRescan = true;
                    break;
                //Invalid operation
                // the reader's async inventory session was lost and must be restarted.
                case 20011:
                    invalidSession = true;
                    break;
            }
        }

        // The rescan sets Idle first, which ends the Inventory state even if a batch scan is still
        // polling.
        if (needRescan) RescanChannels();
        if (invalidSession)
        {
            Logger.LogWarning("Silion RFID: getasynctags err_code 20011 (Invalid operation) — async inventory session lost, restarting");
            // On its normal path the stop leaves the reader Idle, which the start requires, so the
            // restart can run.
            StopAsyncInventory();
            StartAsyncInventory();
        }
    }
}
