/*
 * Adds a named task to a queue. Queue, name and the operation to run are required; the delay,
 * finish operation and options are optional.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
    public class TaskAddRequest
    {
        [JsonProperty(Required = Required.Always)]
        public string Queue { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Name { get; set; }

        public int Delay { get; set; }

        [JsonProperty(Required = Required.Always)]
        public PlatformApiCommand RunOperation { get; set; }

        public PlatformApiCommand FinishedOperation { get; set; }

        /// <summary>
        /// Starts as a new TaskOptions, so it is non-null when the JSON omits it.
        /// </summary>
        public TaskOptions Options { get; set; } = new TaskOptions();

        /// <summary>
        /// Excluded from JSON, so only code can set it.
        /// </summary>
        [JsonIgnore]
        public Action Action { get; set; }

    }
}
