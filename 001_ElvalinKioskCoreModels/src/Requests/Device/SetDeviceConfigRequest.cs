/*
 * Configuration key-value pairs to apply to the device with this serial number.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Requests.Device
{
    public class SetDeviceConfigRequest
    {
        public string SerialNumber { get; set; }

        public KeyValue[] Parameters { get; set; }
    }
}
