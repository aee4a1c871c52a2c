/*
 * Identifies a device by owning service, type, name, description, firmware and serial number, all
 * plain strings with no defaults.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public class DeviceInfo
    {
        public string Service { get; set; }

        public string Type { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Firmware { get; set; }

        public string SerialNumber { get; set; }
    }
}
