using Elvalin.Kiosk.Core.Models.Services.Device;
using Elvalin.Kiosk.SmartLocker.Models.Enums;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    /// <summary>
    /// Maps a device status to the state reported to callers.
    /// </summary>
    public static class Helper
    {
        public static DeviceStateEnum ToDeviceState(this DeviceStatusEnum deviceStatus)
        {
            switch (deviceStatus)
            {
                // Online maps to Undefined, not Ready.
                case DeviceStatusEnum.Online:
                    return DeviceStateEnum.Undefined;
                case DeviceStatusEnum.Installed:
                case DeviceStatusEnum.Prepared:
                case DeviceStatusEnum.UnPrepared:
                    return DeviceStateEnum.Ready;
                case DeviceStatusEnum.Failed:
                    return DeviceStateEnum.Failed;
                // Error maps to Stalled, while Failed stays Failed.
                case DeviceStatusEnum.Error:
                    return DeviceStateEnum.Stalled;
            }
            // Any status not listed above also yields Undefined.
            return DeviceStateEnum.Undefined;
        }
    }
}
