/*
 * A process id with its state; the state serializes to JSON as the enum name, not a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elvalin.Kiosk.Core.Models.Monitoring
{
    public class ProcessStateInfo
    {
        public int Pid { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ProcessStateEnum State { get; set; }
    }
}
