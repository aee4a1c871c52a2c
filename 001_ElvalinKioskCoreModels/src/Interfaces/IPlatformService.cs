/*
 * Lifecycle contract: exposes a VersionInfo, an OnGlobalStop event, Start, and StartBrowser. Stop
 * takes a global flag that defaults to false.
 */
using System;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IPlatformService
    {
        Data.VersionInfo Version {  get; }

        event Action OnGlobalStop;

        void Start();

        void StartBrowser(bool waitForStart);

        void Stop(bool global = false);
    }
}
