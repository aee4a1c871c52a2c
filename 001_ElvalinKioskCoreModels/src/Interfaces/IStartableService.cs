/*
 * Extends IService with start and stop calls and a ServiceConfigResponse getter.
 */
using Elvalin.Kiosk.Core.Models.Responses;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IStartableService : IService
    {
        void StartService();

        void StopService();

        ServiceConfigResponse GetServiceConfig();
    }
}
