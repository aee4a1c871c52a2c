/*
 * Device state report: each DeviceStateInfo names a device by serial number with its
 * DeviceStateEnum and its per-channel states.
 */
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Models.Requests
{
    public class ChannelStateInfo
    {
        /// <summary>
        /// Channel state is a raw integer here, not an enum.
        /// </summary>
        public int State { get; set; }
        public int Channel { get; set; }
        public DeviceControllerTypeEnum DeviceType { get; set; }
    }

    public class DeviceStateInfo
    {
        public DeviceStateEnum State { get; set; }
        public string DeviceSerialNumber { get; set; }
        public ChannelStateInfo[] Channels { get; set; }
    }
}
