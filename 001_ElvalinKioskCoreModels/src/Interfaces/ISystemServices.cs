/*
 * Synchronous system-service contract. Services are added or registered, then started, stopped and
 * restarted by code, singly or all at once. They are queried as SystemServiceState. WaitTo takes a
 * target state and a TimeSpan and returns a bool.
 */
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Services.SystemServices;
using System;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ISystemServices
    {
        /// <summary>
        /// Arguments defaults to an empty string when omitted.
        /// </summary>
        void AddService(string name, string exe, string code, string arguments = "");

        void AddService(SystemServiceInfo serv);

        void EmitServiceStarted(string code);

        SystemProcessInfo[] GetAllProcesses();

        /// <summary>
        /// Both lookup arguments default to null, so a caller may pass code, name or both.
        /// </summary>
        SystemServiceState GetService(string code = null, string name = null);

        SystemServiceState[] GetServices();

        void Initilize(bool IsDevelopment = false);

        void RegisterService(SystemServiceInfo service);

        void RestartService(string code);

        void StartService(string code);

        void StartServices();

        void StopService(string code);

        void StopServices();

        void UnRegisterService(string code);

        bool WaitTo(string code, SystemServiceStateEnum state, TimeSpan wait);
    }
}
