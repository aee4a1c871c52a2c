/*
 * Extension method that maps a detailed device status onto the coarser device state used
 * elsewhere, so several statuses collapse into one state.
 */
using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public static class Helper
    {
        public static DeviceStateEnum ToDeviceState(this DeviceStatusEnum deviceStatus)
        {
            switch (deviceStatus)
            {
                // Ready maps to Unknown, not Online.
                case DeviceStatusEnum.Ready:
                    return DeviceStateEnum.Unknown;
                // Installed, Prepared and UnPrepared all yield Online, so a caller holding only
                // the state cannot tell them apart.
                case DeviceStatusEnum.Installed:
                case DeviceStatusEnum.Prepared:
                case DeviceStatusEnum.UnPrepared:
                    return DeviceStateEnum.Online;
                case DeviceStatusEnum.Error:
                    return DeviceStateEnum.Error;
            }
            // Any status not listed above also yields Unknown.
            return DeviceStateEnum.Unknown;
        }
    }
}
