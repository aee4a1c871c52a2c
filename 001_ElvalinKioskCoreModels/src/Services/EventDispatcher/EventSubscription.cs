using Elvalin.Kiosk.Core.Models.Events;
using Elvalin.Kiosk.Core.Models.Requests;
using System;

namespace Elvalin.Kiosk.Core.Models.Services.EventDispatcher
{
    /// <summary>
    /// Links a connection or a direct callback to an event name.
    /// </summary>
    public class EventSubscription
    {
        /// <summary>
        /// Internal client's ID on WebSocket server. (Gets or sets the connection identifier.)
        /// </summary>
        public int ConnectionId { get; set; }
        /// <summary>
        /// Subscribed event name.
        /// </summary>
        public string EventName { get; set; }
        /// <summary>
        /// Handler for WebSocket events.
        /// </summary>
        public PlatformApiCommand Handler { get; set; }
        /// <summary>
        /// Handler for direct platform events.
        /// </summary>
        public EventCallback Action { get; set; }
    }
}
