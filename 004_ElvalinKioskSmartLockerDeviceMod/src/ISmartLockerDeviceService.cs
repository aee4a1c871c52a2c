/*
 * Extends the generic device service with setting the device list and producing a device state
 * request.
 */
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.SmartLocker.Models.Requests;

namespace Elvalin.Kiosk.SmartLocker.Device.Models
{
    public interface ISmartLockerDeviceService : IDeviceService
    {
        DeviceStateRequest EnrollDeviceState();
        void SetDevices(SmartKioskDeviceInfo[] devices);
    }
}
