/*
 * Device contract: config and state are read by serial number, GetDevices returns an array,
 * SetDeviceConfig returns a bool, and GetVendor returns a string.
 */
using Elvalin.Kiosk.Core.Models.Requests.Device;
using Elvalin.Kiosk.Core.Models.Services.Device;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IDeviceService
    {
        DeviceConfigInfo GetDeviceConfig(string serialNumber);

        DeviceInfo[] GetDevices();

        DeviceStatusInfo GetDeviceState(string serialNumber);

        bool SetDeviceConfig(SetDeviceConfigRequest request);

        string GetVendor();
    }
}
