using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Responses;
using System.Threading;

namespace Elvalin.Kiosk.Core.Models.Services.Platform
{
    /// <summary>
    /// Base class for platform services; stopping cancels the token that derived classes watch.
    /// </summary>
    public abstract class BaseStartableService: IStartableService

    {
        /// <summary>
        /// Cancelled by StopService and made anew by a later StartService, so a restarted service
        /// gets a live token.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; } = new CancellationTokenSource();

        protected IServiceManager ServiceManager { get; }

        protected IPlatformLogger Log { get; }

        protected BaseStartableService(IPlatformLogger log,IServiceManager serviceManager)
        {
            this.ServiceManager = serviceManager;
            this.Log = log;
        }

        /// <summary>
        /// Gets the service type.
        /// </summary>
        public abstract ServiceTypeEnum ServiceProcessorType { get; }

        /// <summary>
        /// Gets the names of implemented interfaces.
        /// </summary>
        public abstract string[] Interfaces { get; }

        /// <summary>
        /// Gets the service name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the service configuration.
        /// </summary>
        [PlatformOperation()]
        public abstract ServiceConfigResponse GetServiceConfig();

        /// <summary>
        /// Starts the service.
        /// </summary>
        [PlatformOperation]
        public virtual void StartService()
        {
            // The queue is fetched at start, so TaskQueue is null until StartService has run.
            this.TaskQueue = this.ServiceManager.GetInterfaceByType<ITaskQueue>();

            if (CancellationTokenSource.IsCancellationRequested) CancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// The task queue.
        /// </summary>
        protected ITaskQueue TaskQueue { get; private set; }
        /// <summary>
        /// Stops the service.
        /// </summary>
        [PlatformOperation]
        public virtual void StopService()
        {
            // Overrides must call the base method, or TerminationToken is never cancelled.
            CancellationTokenSource.Cancel();
        }
        
        protected CancellationToken TerminationToken => CancellationTokenSource.Token;
    }
}
