/*
 * Request body carrying a batch of device state reports.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Requests
{
    public class DeviceStateRequest
    {
        public DeviceStateInfo[] Devices { get; set; }
    }
}
