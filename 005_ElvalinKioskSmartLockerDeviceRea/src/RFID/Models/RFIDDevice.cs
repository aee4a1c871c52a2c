/*
 * Drives a multi-antenna RFID reader through IHttpGate and keeps a locked list of channels, one
 * per antenna numbered from 1, each holding a state and its last tags. SetConfig must run first,
 * through the parameterized constructor or directly, because both scans return at once while Gate
 * is null. ScanChannels probes each antenna separately to set channel states and the device's
 * Online flag. ScanBatchChannels then reads all online antennas in one request and stores the
 * strongest read of each tag on its channel, and GetChannel and GetChannelInventory read these
 * results under the same lock.
 */
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using DeviceModels = Elvalin.Kiosk.SmartLocker.Device.Models;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    public class RFIDDevice : DeviceModels.IRFIDDevice
    {
        /// <summary>
        /// Becomes true only after SetConfig and a probe in ScanChannels that completed without an
        /// exception.
        /// </summary>
        public bool IsReady => Gate != null && Channels.Count > 0 && Online;

        public string Vendor => "Silion";

        private bool Online { get; set; } = false;

        private int _scanInterval = 250;
        public int ScanInterval
        {
            get => _scanInterval;
            set
            {
                _scanInterval = value;
                // The HTTP timeout is 1.5 times the interval, truncated: 250 gives 375 ms and 333
                // gives 499 ms, leaving room beyond the ScanInterval-long batch scan.
                if (Gate != null) Gate.Timeout = (int)(ScanInterval * 1.5);
            }
        }

        private IHttpGate Gate { get; set; }

        public DeviceStateEnum State
        {
            get
            {
                // The checks run in order of priority: no contact means Offline, no channels means
                // Unknown, and one offline channel makes the whole device Error.
                if (!Online) return DeviceStateEnum.Offline;
                if (Channels.Count == 0) return DeviceStateEnum.Unknown;
                if (Channels.Any(t => t.State == DeviceModels.RfidChannelStateEnum.Offline)) return DeviceStateEnum.Error;

                return DeviceStateEnum.Online;
            }
        }

        /// <summary>
        /// Batch scans keep only reads with Rssi strictly above this value.
        /// </summary>
        private int MinRSSI { get; set; } = -10000;

        /// <summary>
        /// The methods lock this list, and the same lock also guards changes to its items' State
        /// and Tags.
        /// </summary>
        private List<DeviceModels.ChannelInfo> Channels { get; set; } = new List<DeviceModels.ChannelInfo>();

        public RFIDDevice() { }

        /// <summary>
        /// سازنده کلاس. دستگاه را راه اندازی می کند
        /// </summary>
        /// <param name="address">آدرس دستگاه</param>
        /// <param name="maxChannels">تعداد حداکثر کانال ها</param>
        /// <param name="scanInterval">زمان اسکن حداقل</param>
        /// <param name="minRSSI">حداقل مقدار سیگنال</param>
        public RFIDDevice(string address, int maxChannels, int scanInterval = 250, int minRSSI = -10000)
        {
            // SetConfig runs first so that the ScanInterval setter finds a Gate and rewrites its
            // timeout from the given interval.
            SetConfig(address, maxChannels);
            ScanInterval = scanInterval;
            MinRSSI = minRSSI;
        }

        /// <summary>
        /// اسکن کانال ها
        /// </summary>
        public void ScanChannels()
        {
            if (Gate == null) return;

            DeviceModels.ChannelInfo[] channels;
            lock (Channels)
            {
                // The list is copied so that the blocking HTTP calls below run outside the lock.
                channels = Channels.ToArray();
            }

            foreach (var channel in channels)
            {
                try
                {
                    // Probes a single antenna with a fixed 75 ms reader scan, independent of
                    // ScanInterval, and blocks until the reply arrives.
                    var task = Gate.GetInventoryAsync(new GetInventoryRequest
                    {
                        Antennas = new int[] { channel.ChannelId },
                        Timeout = 75
                    });
                    task.Wait();

                    lock (Channels)
                    {
                        // A nonzero ErrCode marks only this channel offline; the reader still
                        // answered, so Online becomes true.
                        channel.State = task.Result.ErrCode == 0 ? DeviceModels.RfidChannelStateEnum.Online : DeviceModels.RfidChannelStateEnum.Offline;
                    }

                    Online = true;
                }
                catch (Exception ex)
                {
                    // Wait wraps failures in AggregateException, so an HttpRequestException
                    // appears as the inner exception. Only that case clears Online; any other
                    // failure marks just this channel offline.
                    if (ex.InnerException is HttpRequestException)
                    {
                        Online = false;
                    }
                    lock (Channels)
                    {
                        channel.State = DeviceModels.RfidChannelStateEnum.Offline;
                    }
                }
            }
        }

        /// <summary>
        /// اسکن تگ های همه کانال ها
        /// </summary>
        public void ScanBatchChannels()
        {
            if (Gate == null) return;

            bool needsRescan = false;

            int[] antennas;
            lock (Channels)
            {
                // Only channels found online by the last ScanChannels are read; if there are none,
                // an empty antenna list is still sent.
                antennas = Channels.Where(t => t.State == DeviceModels.RfidChannelStateEnum.Online).Select(t => t.ChannelId).ToArray();

            }
            // Example: the reader scans for 250 ms within an HTTP timeout of 375 ms. Exceptions
            // are not caught here and reach the caller wrapped in AggregateException.
            var task = Gate.GetInventoryAsync(new GetInventoryRequest { Antennas = antennas, Timeout = ScanInterval });
            task.Wait();

            lock (Channels)
            {
                switch (task.Result.ErrCode)
                {
                    case 0:
                        var inventory = new List<DeviceModels.TagInfo>();

                        // EPCs are chosen from reads above MinRSSI, then the highest-Rssi read of
                        // each EPC wins. For example, EPC A read at -60 on antenna 1 and at -45 on
                        // antenna 2 keeps the antenna 2 read, so A appears only on channel 2. On a
                        // tie, the first reported read wins.
                        var uniqueTags = task.Result.Result.Where(t => t.Rssi > MinRSSI).Select(t => t.Epc).Distinct();
                        foreach (var item in uniqueTags)
                        {
                            var items = task.Result.Result.Where(t => t.Epc == item).ToArray();
                            int max = items.Max(t => t.Rssi);
                            inventory.Add(items.First(t => t.Rssi == max));
                        }

                        foreach (var ch in Channels)
                        {
                            // Channels left out of the request keep their previous tags.
                            if (!antennas.Contains(ch.ChannelId))
                            {
                                continue;
                            }

                            ch.Tags = inventory.Where(t => t.Antenna == ch.ChannelId).ToArray();
                        }
                        break;

                    // This error code triggers a per-antenna probe to refresh channel states; any
                    // other nonzero code leaves both tags and states unchanged.
                    case 100009:
                        needsRescan = true;
                        break;
                }
            }

            // Runs after the lock is released, so the blocking calls in ScanChannels do not hold
            // it.
            if (needsRescan) ScanChannels();
        }

        /// <summary>
        /// خواندن تگهای یک کانال
        /// </summary>
        /// <param name="channelId">شماره کانال</param>
        /// <returns>تگ های خوانده شده</returns>
        public DeviceModels.TagInfo[] GetChannelInventory(int channelId)
        {
            lock (Channels)
            {
                var channel = Channels.FirstOrDefault(t => t.ChannelId == channelId);
                // Returns the stored array itself, not a copy; an unknown id gives an empty array.
                if (channel != null) return channel.Tags;

                return new DeviceModels.TagInfo[0];
            }
        }

        /// <summary>
        /// خواندن وضعیت یک کانال
        /// </summary>
        /// <param name="channelId">شماره کانال</param>
        /// <returns>وضعیت خواندن</returns>
        public DeviceModels.ChannelInfo GetChannel(int channelId)
        {
            lock (Channels)
            {
                // Returns the live ChannelInfo, which keeps changing with later scans, or null for
                // an unknown id.
                return Channels.FirstOrDefault(t => t.ChannelId == channelId);
            }
        }

        /// <summary>
        /// ایجاد ارتباط
        /// </summary>
        /// <param name="address">آدرس آی پی</param>
        public void SetConfig(string address, int maxChannels)
        {
            // The port is fixed at 8080; only the host comes from the caller.
            Gate = new HttpGate(new RfidOptions { Http = new RfidOptionsHttp { Host = address, Port = 8080 } });
            Gate.Timeout = (int)(ScanInterval * 1.5);

            // IsReady and State report offline until ScanChannels reaches the new address.
            Online = false;

            lock (Channels)
            {
                Channels.Clear();
                // Channel ids run from 1 to maxChannels and all start offline. A maxChannels of
                // zero or less creates none, and IsReady then stays false.
                for (int i = 0; i < maxChannels; i++)
                {
                    Channels.Add(new DeviceModels.ChannelInfo { ChannelId = i + 1, State = DeviceModels.RfidChannelStateEnum.Offline });
                }
            }

        }

        public void SetChannelInventory(int channelId, DeviceModels.TagInfo[] tags)
        {
        }
    }
}
