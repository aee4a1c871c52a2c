using System.Diagnostics;
using Elvalin.Kiosk.Core.Models.Enums;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Services.SystemServices
{
    /// <summary>
    /// A program kept by SystemServices, as registered in services.json.
    /// </summary>
    public class SystemServiceInfo
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public string ExePath { get; set; }

        public string Arguments { get; set; }

        public SystemServiceTypeEnum Type { get; set; }

        public string[] DependsOn { get; set; }

        public bool SelfChild { get; set; }

        [JsonIgnore]
        public Process Process { get; set; }

        /// <summary>
        /// The command line the running program shows, matched against the process list.
        /// </summary>
        [JsonIgnore]
        public string ProcessCommandLine => $"{ExePath} {Arguments}".Trim();

        public SystemServiceStopCommand[] StopCommands { get; set; }
    }

    /// <summary>
    /// A command run through bash to stop a service.
    /// </summary>
    public class SystemServiceStopCommand
    {
        public string ExePath { get; set; }

        public string Arguments { get; set; }
    }

    /// <summary>
    /// One line of the process list.
    /// </summary>
    public class SystemProcessInfo
    {
        public string Command { get; set; }

        public int PID { get; set; }

        public string User { get; set; }
    }
}
