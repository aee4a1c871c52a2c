/*
 * Names of services to start after and before; both default to empty arrays, not null.
 */
using Elvalin.Kiosk.Core.Models.Responses.TaskQueue;

namespace Elvalin.Kiosk.Core.Models.Responses
{
    public class ServiceConfigResponse
    {
        public string[] StartAfter { get; set; } = new string[] { };

        public string[] StartBefore { get; set; } = new string[] { };
    }
}
