using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Models;
using Elvalin.Kiosk.SmartLocker.Models.Configuration;

namespace Elvalin.Kiosk.SmartLocker.Device.Silion.RFID.Services
{
    /// <summary>
    /// Status is independent of Activated.
    /// </summary>
    public class RFIDChannelDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Computed on every read, never stored: a null reader or one that is not ready both report
        /// Offline, so no separate error state exists.
        /// </summary>
        public DeviceStatusEnum Status => ReaderDevice != null && ReaderDevice.IsReady ? DeviceStatusEnum.Ready : DeviceStatusEnum.Offline;
        public bool Activated { get; set; }
        public ISilionRFIDDevice ReaderDevice { get; set; }
        public DeviceChannelInfo Channel { get; set; }
        public ProfileConfig ProfileConfig { get; set; }
    }
}
