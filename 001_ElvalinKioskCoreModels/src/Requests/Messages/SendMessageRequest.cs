/*
 * A message topic with optional parameters of any type.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.Messages
{
    public class SendMessageRequest
    {
        public string Topic { get; set; }

        public object? Params { get; set; }
    }

    
}
