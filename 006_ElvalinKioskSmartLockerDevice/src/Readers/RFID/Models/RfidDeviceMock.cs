using System;
using System.Collections.Generic;

using Elvalin.Kiosk.SmartLocker.Models.Enums;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models;

using System.Linq;
using Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models.Http;
using System.Threading.Tasks;
using System.Net.Http;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Models
{
    /// <summary>
    /// IRfidDevice Mock 객체
    /// </summary>
    public class RFIDDeviceMock : ISilionRFIDDevice
    {
        /// <summary>
        /// 장비 준비 여부
        /// </summary>
        public bool IsReady 
        { 
            get
            {
                // Ready needs a gate, at least one channel and a successful scan, so it stays
                // false until ScanChannels has run once after SetConfig.
                return Gate != null && Channels.Count > 0 && Online;
            }
        }

        /// <summary>
        /// 장비와의 통신 객체(HttpGate)
        /// </summary>
        private IHttpGate Gate { get; set; }

        /// <summary>
        /// 장비의 현재 상태
        /// </summary>
        public DeviceStateEnum State
        {
            get
            {
                // Checks go in priority order: offline first, then no channels, then any Offline
                // channel reported as Error.
                if (Online == false) return DeviceStateEnum.Offline;
                if (Channels.Count == 0) return DeviceStateEnum.Unknown;
                if (Channels.Any(t=>t.State == RfidChannelStateEnum.Offline)) return DeviceStateEnum.Error;
                return DeviceStateEnum.Online;
            }
        }

        /// <summary>
        /// 네트워크 연결 및 결과(HttpClient에서 연결 시간 초과를 반환하지 않음)에 따른 장비의 온라인 여부
        /// </summary>
        private bool Online { get; set; } = false;

        /// <summary>
        /// 채널 스캔 주기
        /// </summary>
        public int ScanInterval { get; set; } = 250;

        /// <summary>
        /// 채널 정보들
        /// </summary>
        private List<ChannelInfo> Channels { get; set; } = new List<ChannelInfo>();

        /// <summary>
        /// 생성자
        /// </summary>
        public RFIDDeviceMock()
        {
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="address">RFID 장비 주소(IP)</param>
        /// <param name="maxChannels">채널 수</param>
        public RFIDDeviceMock(string address, int maxChannels)
        {
            // This builds a gate and resets all channels to Offline, and Online stays false.
            SetConfig(address, maxChannels);
        }
       
        /// <summary>
        /// 채널 상태 스캔
        /// </summary>
        public void ScanChannels()
        {
            // Does nothing until SetConfig has built a gate.
            if (Gate == null) return;
            ChannelInfo[] channels;
            lock (Channels)
            {
                // Works on a snapshot so the lock is not held across the whole loop.
                channels = Channels.ToArray();
            }
            foreach (ChannelInfo channel in channels)
            {
                try
                {
                    lock (Channels)
                    {
                        // Fakes the state: every third channel (3, 6, 9 …) is Offline and the rest
                        // are Online, so with 6 channels State returns Error.
                        channel.State = channel.ChannelId % 3 == 0 ? RfidChannelStateEnum.Offline : RfidChannelStateEnum.Online;
                    }
                    Online = true;
                }
                catch(Exception ex)
                {
                    // Only a wrapped HTTP failure marks the device offline, while other errors
                    // just take the channel Offline.
                    if (ex.InnerException is HttpRequestException)
                    {
                        Online = false;
                    }

                    lock (Channels)
                    {
                        channel.State = RfidChannelStateEnum.Offline;
                    }
                }
            }
        }

        public void ScanBatchChannels()
        {
            // Blocks the caller for 2 seconds to mimic a batch scan.
            Task.Delay(2000).Wait();
        }

        /// <summary>
        /// 채널의 재고 정보 설정
        /// </summary>
        /// <param name="channelId">채널 아이디</param>
        /// <param name="tags">채널에 재고 조회로 읽힌 태그</param>
        public void SetChannelInventory(int channelId, TagInfo[] tags)
        {
            lock (Channels)
            {
                var target = Channels.FirstOrDefault(t => t.ChannelId == channelId);
                if (target != null)
                {
                    // Unknown channel ids are silently ignored.
                    target.Tags = tags;
                }
            }
        }

        /// <summary>
        /// 채널의 재고 정보 반환
        /// </summary>
        /// <param name="channelId">채널 아이디</param>
        /// <returns>채널에 재고 조회로 읽힌 태그 목록</returns>
        public TagInfo[] GetChannelInventory(int channelId)
        {

            lock (Channels)
            {
                var target = Channels.FirstOrDefault(t => t.ChannelId == channelId);
                if (target != null)
                {
                    // Returns the stored array itself, which is null if no inventory was ever set.
                    return target.Tags;
                }
                // Returns an empty array for an unknown channel id, not null.
                return new TagInfo[0];
            }
        }

        /// <summary>
        /// 채널 정보 반환
        /// </summary>
        /// <param name="channelId">채널 아이디</param>
        /// <returns></returns>
        public ChannelInfo GetChannel(int channelId)
        {
            lock (Channels)
            {
                // Returns null when no channel has this id.
                return Channels.FirstOrDefault(t => t.ChannelId == channelId);
            }
        }

        /// <summary>
        /// 설정값 변경
        /// </summary>
        /// <param name="address">RFID 장비 주소(IP)</param>
        /// <param name="maxChannels">채널 수</param>
        public void SetConfig(string address, int maxChannels)
        {
            // The port is fixed at 8080, and any earlier gate is replaced.
            Gate = new HttpGate(new RfidOptions { Http = new RfidOptionsHttp { Host = address, Port = 8080 } }, null);

            // With the default interval of 250 ms the timeout is 375 ms.
            Gate.Timeout = (int)(ScanInterval*1.5);


            Online = false;
            lock (Channels)
            {
                Channels.Clear();
                for (int i = 0; i < maxChannels; i++)
                {
                    // Channel ids start at 1, so maxChannels 0 or less leaves the list empty and
                    // the device never becomes ready.
                    Channels.Add(new ChannelInfo { ChannelId = i + 1, State = RfidChannelStateEnum.Offline });
                }
            }
        }

        public void EnrollItemsAsyncScan()
        {
        }

        public bool StartAsyncInventory()
        {
            // In the mock these calls always succeed and do nothing.
            return true;
        }

        public bool StopAsyncInventory()
        {
            return true;
        }
    }
}
