using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Interfaces;
using Elvalin.Kiosk.Core.Models.Requests;
using Elvalin.Kiosk.Core.Models.Responses;
using Elvalin.Kiosk.Core.Models.Services.Platform;
using Newtonsoft.Json;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    /// <summary>
    /// Base class for services that publish topics.
    /// </summary>
    public abstract class MessageSourceService : BaseStartableService, IMessageSource
    {
        protected MessageSourceService(IPlatformLogger<MessageSourceService> log,IServiceManager serviceManager) : base(log,serviceManager)
        {
        }
        
        /// <summary>
        /// Authorizes client subscription.
        /// </summary>
        /// <param name="subscription">Subscription request.</param>
        /// <returns>True for success.</returns>
        [PlatformOperation]
        public virtual bool Authorize(TopicClientAuthentication subscription)
        {
            return true;
        }

        /// <summary>
        /// Gets the topics provided by the service.
        /// </summary>
        /// <returns>Topic configurations.</returns>
        [PlatformOperation]
        public virtual TopicsConfig[] GetTopics()
        {
            return new TopicsConfig[0];
        }
    }
}
