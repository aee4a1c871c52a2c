/*
 * Adds the providing service and a subscriber list, empty on creation, to a topic's configuration.
 */
using Elvalin.Kiosk.Core.Models.Interfaces;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class TopicInfo:TopicsConfig
    {
        public IService Service { get; set; }
        public List<TopicSubscriber> Clients { get; set; } = new List<TopicSubscriber>();
    }
}
