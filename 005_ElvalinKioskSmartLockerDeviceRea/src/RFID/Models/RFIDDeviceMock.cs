/*
 * Stands in for the reader with the same channel bookkeeping and state rules as RFIDDevice, but
 * sends no request. ScanChannels derives each channel's state from its id, ScanBatchChannels only
 * waits, and tags enter a channel solely through SetChannelInventory. SetConfig still builds a
 * gate because ScanChannels returns early while Gate is null and IsReady requires it.
 */
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using Elvalin.Kiosk.SmartLocker.Models.Enums;
using DeviceModels = Elvalin.Kiosk.SmartLocker.Device.Models;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    public class RFIDDeviceMock : DeviceModels.IRFIDDevice
    {
        public bool IsReady => Gate != null && Channels.Count > 0 && Online;

        public string Vendor => "Mock";

        private bool Online { get; set; } = false;

        /// <summary>
        /// Unlike RFIDDevice, changing this after SetConfig leaves the gate's timeout as it was.
        /// </summary>
        public int ScanInterval { get; set; } = 250;

        private IHttpGate Gate { get; set; }

        public DeviceStateEnum State
        {
            get
            {
                // Uses the same priority as the real device. Under the id rule in ScanChannels,
                // any setup with three or more channels reports Error.
                if (!Online) return DeviceStateEnum.Offline;
                if (Channels.Count == 0) return DeviceStateEnum.Unknown;
                if (Channels.Any(t => t.State == DeviceModels.RfidChannelStateEnum.Offline)) return DeviceStateEnum.Error;

                return DeviceStateEnum.Online;
            }
        }

        private List<DeviceModels.ChannelInfo> Channels { get; set; } = new List<DeviceModels.ChannelInfo>();

        public RFIDDeviceMock() { }

        /// <summary>
        /// سازنده کلاس. دستگاه را راه اندازی می کند
        /// </summary>
        /// <param name="address">آدرس دستگاه</param>
        /// <param name="maxChannels">تعداد حداکثر کانال ها</param>
        public RFIDDeviceMock(string address, int maxChannels)
        {
            // ScanInterval keeps its default of 250 here, so the gate timeout becomes 375 ms.
            SetConfig(address, maxChannels);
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
                channels = Channels.ToArray();
            }

            foreach (var channel in channels)
            {
                try
                {
                    lock (Channels)
                    {
                        // Every channel id divisible by three is offline: with 5 channels, channel
                        // 3 is offline and channels 1, 2, 4 and 5 are online.
                        channel.State = (channel.ChannelId % 3 == 0) ? DeviceModels.RfidChannelStateEnum.Offline : DeviceModels.RfidChannelStateEnum.Online;
                    }

                    // Online becomes true as soon as the first channel is processed.
                    Online = true;
                }
                catch (Exception ex)
                {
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
            // Blocks the caller for two seconds to mimic a batch read; stored tags and channel
            // states are left untouched.
            Task.Delay(2000).Wait();
        }

        /// <summary>
        /// تنظیم تگ های خوانده شده یک کانال
        /// </summary>
        /// <param name="channelId">شماره کانال</param>
        /// <param name="tags">تگ های خوانده شده</param>
        public void SetChannelInventory(int channelId, DeviceModels.TagInfo[] tags)
        {
            lock (Channels)
            {
                var channel = Channels.FirstOrDefault(t => t.ChannelId == channelId);
                if (channel != null)
                {
                    // Stores the given array reference as is, without filtering; an unknown id is
                    // ignored.
                    channel.Tags = tags;
                }
            }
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
                // For a known id, returns the array SetChannelInventory last stored; an unknown id
                // gives an empty array.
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
                // Returns the live ChannelInfo, or null for an unknown id.
                return Channels.FirstOrDefault(t => t.ChannelId == channelId);
            }
        }

        /// <summary>
        /// ایجاد ارتباط
        /// </summary>
        /// <param name="address">آدرس آی پی</param>
        public void SetConfig(string address, int maxChannels)
        {
            Gate = new HttpGate(new RfidOptions { Http = new RfidOptionsHttp { Host = address, Port = 8080 } });
            // Uses the ScanInterval current at this point, 250 by default, which gives 375 ms.
            Gate.Timeout = (int)(ScanInterval * 1.5);

            Online = false;

            lock (Channels)
            {
                Channels.Clear();
                // Ids run from 1 to maxChannels and start offline until ScanChannels applies the
                // id rule.
                for (int i = 0; i < maxChannels; i++)
                {
                    Channels.Add(new DeviceModels.ChannelInfo { ChannelId = i + 1, State = DeviceModels.RfidChannelStateEnum.Offline });
                }
            }

        }
    }
}
