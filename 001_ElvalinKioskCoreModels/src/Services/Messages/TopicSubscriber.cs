/*
 * Holds one WebSocket client's subscription: its filters and a queue of outgoing responses.
 * CheckFilter decides whether a payload matches every filter. Enqueue adds a response under a lock
 * and then signals the AutoResetEvent given to the constructor, so a waiting reader wakes. Dequeue
 * takes the oldest response under the same lock.
 */
using Elvalin.Kiosk.Core.Models.Requests;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Threading;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class TopicSubscriber
    {
        public WebSocket WebSocket { get; set; }
        public int Id { get; set; }
        public string RequestId { get; set; }
        public TopicFilter[] Filter { get; set; }
        public System.DateTime LastMessageTimestamp { get; set; }

        private AutoResetEvent NewMessageEvent { get; set; }

        private Queue<WebSocketResponse> Messages { get; set; } = new Queue<WebSocketResponse>();

        public TopicSubscriber(AutoResetEvent newMessageEvent)
        {
            NewMessageEvent = newMessageEvent;
        }

        public bool CheckFilter(object obj)
        {
            // With no payload or no filters, every message matches.
            if (obj == null || Filter == null || Filter.Length == 0) return true;

            var jObj = obj as JObject;

            // Payloads that are not already a JObject are converted to one so SelectToken can read
            // paths from them.
            if (jObj == null) jObj = JObject.FromObject(obj);

            bool success = true;

            foreach (var filter in Filter)
            {
                // A missing path gives null, and a message without the field does not match.
                var param = jObj.SelectToken(filter.Param);

                if (param == null) return false;

                // Only "=" is known; any other Op fails the whole check. Both sides compare as
                // strings, so a filter value 5 and a payload field "5" both give "5" and match.
                switch (filter.Op)
                {
                    case "=":
                        if(success) success &= filter.Value.ToString() == param.ToString();

                        break;
                    default:
                        success = false;
                        break;
                }
            }
            return success;
        }

        public int MessageCount
        {
            get
            {
                return Messages.Count;
            }
        }

        public void Enqueue(WebSocketResponse message)
        {
            lock (Messages)
            {
                Messages.Enqueue(message);
            }

            // The event is set after the lock is released. Several Enqueue calls before a wait
            // leave one signal, so a reader that wakes once may find several messages queued.
            NewMessageEvent.Set();
        }

        public WebSocketResponse Dequeue()
        {
            lock (Messages)
            {
                // Queue.Dequeue throws InvalidOperationException on an empty queue.
                return Messages.Dequeue();
            }
        }
    }
}
