/*
 * Message-source contract: Authorize returns a bool for a TopicClientAuthentication, and GetTopics
 * returns a TopicsConfig array. Both carry PlatformOperation descriptions.
 */
using Elvalin.Kiosk.Core.Models.Helpers;
using Elvalin.Kiosk.Core.Models.Services.Messages;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IMessageSource
    {
        [PlatformOperation(description = "Check if client is authorized to have this subscription")]
        bool Authorize(TopicClientAuthentication subscription);

        [PlatformOperation(description = "Retrieve declared topics by the source")]
        TopicsConfig[] GetTopics();
    }
}
