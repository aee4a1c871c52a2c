/*
 * Per-type processor contract: Type gives its ServiceTypeEnum, and LoadServices takes no
 * arguments. ProcessCommand takes an IService, a PlatformCommand and a CancellationToken, and
 * returns T.
 */
using Elvalin.Kiosk.Core.Models.Data;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Responses;
using System;
using System.Threading;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IServiceProcessor
    {
        ServiceTypeEnum Type { get; }

        void LoadServices();

        T ProcessCommand<T>(IService service, PlatformCommand command, CancellationToken cancellationToken);
    }
}
