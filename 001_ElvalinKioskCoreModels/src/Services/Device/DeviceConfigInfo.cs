/*
 * Lists every configuration group of one device.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public class DeviceConfigInfo
    {
        public DeviceConfigGroup[] Configs { get; set; }
    }
}
