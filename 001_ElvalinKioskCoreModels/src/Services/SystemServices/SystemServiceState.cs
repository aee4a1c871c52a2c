/*
 * Snapshot of a system service for callers: name, code, its DependsOn list, and running state.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Services.SystemServices
{
    public class SystemServiceState
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public string[] DependsOn { get; set; }

        public SystemServiceStateEnum State { get; set; }
    }
}
