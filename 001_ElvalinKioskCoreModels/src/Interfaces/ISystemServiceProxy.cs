/*
 * Asynchronous system-service contract in which every member returns a Task. GetByCode and List
 * yield SystemServiceState values, while register, started-event, stop and uninstall carry no
 * result.
 */
using Elvalin.Kiosk.Core.Models.Services.SystemServices;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ISystemServiceProxy
    {
        Task<SystemServiceState> GetByCode(string code);

        Task<SystemServiceState[]> List();

        Task RegisterService(SystemServiceInfo serviceInfo);

        Task StartedEvent(string code);

        Task Stop(string code);

        Task Uninstall(string code);
    }
}
