/*
 * Describes one configured kiosk device: vendor, name and serial, its address, its channels and
 * its profile configuration.
 */
using Elvalin.Kiosk.SmartLocker.Models.Configuration;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public class SmartKioskDeviceInfo
    {
        public string Vendor { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Nullable, so a device may have no board address at all.
        /// </summary>
        public int? BoardAddress { get; set; }
        public string SerialNumber { get; set; }
        public DeviceChannelInfo[] Channels { get; set; }
        public ProfileConfig ProfileConfig { get; set; }
    }
}
