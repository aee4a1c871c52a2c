/*
 * Extends IService with StartListening, which receives an AutoResetEvent, and StopListening.
 */
using System.Threading;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IPlatformApi:IService
    {
        void StartListening(AutoResetEvent startEvent);

        void StopListening();
    }
}
