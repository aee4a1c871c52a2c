/*
 * Command-dispatch contract. Four ProcessCommand overloads accept either a PlatformCommand or a
 * service name plus an operation with optional data. They return a PlatformResponse, either
 * untyped or typed by T. Every overload takes a CancellationToken. StartServices and StopServices
 * take no arguments.
 */
using System.Threading;
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Responses;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IPlatformProcessor
    {
        /// <summary>
        /// Process metadata func
        /// </summary>
        PlatformResponse ProcessCommand(PlatformCommand command, CancellationToken cancellationToken);

        /// <summary>
        /// Process metadata func
        /// </summary>
        PlatformResponse<T> ProcessCommand<T>(PlatformCommand command, CancellationToken cancellationToken);

        /// <summary>
        /// Process metadata func
        /// </summary>
        PlatformResponse<T> ProcessCommand<T>(string serviceName, string operation, CancellationToken cancellationToken, object data = null);

        /// <summary>
        /// Process metadata func
        /// </summary>
        PlatformResponse ProcessCommand(string serviceName, string operation, CancellationToken cancellationToken, object data = null);

        /// <summary>
        /// Takes an IServiceProcessor, whose Type property gives its ServiceTypeEnum.
        /// </summary>
        void RegisterProcessor(IServiceProcessor serviceProcessor);


        void StartServices();

        void StopServices();
    }
}
