/*
 * Describes one RFID reader board as a platform device, pairing the reader object with its
 * configured channel entry and deriving the reported status from whether a reader is attached and
 * ready.
 */
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Device.Models;
using Elvalin.Kiosk.SmartLocker.Models.Configuration;

namespace Elvalin.Kiosk.SmartLocker.Device.Readers.RFID.Services
{
    public class RFIDChannelDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Ready only while a reader is attached and ready.
        /// </summary>
        public DeviceStatusEnum Status
        {
            get
            {
                if (ReaderDevice != null && ReaderDevice.IsReady)
                    return DeviceStatusEnum.Ready;
                return DeviceStatusEnum.Offline;
            }
        }

        public bool Activated { get; set; }

        // Сслыку на физическое устройство
        public IRFIDDevice ReaderDevice { get; set; }
        /// <summary>
        /// Comes from the first channel entry of the configured device; its Count sets how many
        /// channels the service walks.
        /// </summary>
        public DeviceChannelInfo Channel { get; set; }
    }

}
