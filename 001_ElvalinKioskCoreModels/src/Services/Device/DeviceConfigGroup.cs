/*
 * A named group of device configuration parameters together with its available actions.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public class DeviceConfigGroup
    {
        public string GroupName { get; set; }

        public DeviceConfig[] Parameters { get; set; }

        public DeviceAction[] Actions { get; set; }
    }
}
