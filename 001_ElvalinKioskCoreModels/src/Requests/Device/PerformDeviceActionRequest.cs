/*
 * Names an action to run on the device with this serial number, with string parameters.
 */
using System;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Requests.Device
{
    public class PerformDeviceActionRequest
    {
        public string SerialNumber { get; set; }

        public string Action { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
