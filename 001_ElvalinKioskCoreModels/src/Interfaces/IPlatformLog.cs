/*
 * A single logging operation taking a LogRequest, tagged with a PlatformOperation description.
 */
using Elvalin.Kiosk.Core.Models.Requests.PlatformLog;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IPlatformLog
    {
        [Helpers.PlatformOperation(description = "Log info,error or debug message")]
        void Log(LogRequest request);
    }
}
