/*
 * Request shapes for topic clients: subscribing to a named topic with an auth token and filters,
 * authenticating with a token and filters, and unsubscribing by numeric id.
 */
using Elvalin.Kiosk.Core.Models.Requests;

namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    /// <summary>
    /// One filter condition: a JSON path, an operator and the value to compare; CheckFilter accepts
    /// only "=" as Op.
    /// </summary>
    public class TopicFilter
    {
        public string Param { get; set; }

        public string Op { get; set; }

        public object Value { get; set; }
    };
    public class TopicSubscription
    {
        /// <summary>Topic name.</summary>
        public string Topic { get; set; }
        /// <summary>Topic client authentication token.</summary>
        [Newtonsoft.Json.JsonProperty("authToken")]
        public string AuthenticationToken { get; set; }

        public TopicFilter[] Filter { get; set; }
    }

    public class TopicClientAuthentication
    {
        /// <summary>Topic client authentication token.</summary>
        public string AuthenticationToken { get; set; }

        public TopicFilter[] Filter { get; set; }
    }

    public class TopicUnsubscription
    {
        public int Id { get; set; }
    }

}
