/*
 * A device event with message, code, description, type and date; unlike ProcessStateInfo, Type
 * carries no StringEnumConverter attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Elvalin.Kiosk.Core.Models.Services.Device
{
    public class DeviceEvent
    {
        public string Message { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public DeviceEventTypeEnum Type { get; set; }

        public DateTime Date { get; set; }
    }
}
