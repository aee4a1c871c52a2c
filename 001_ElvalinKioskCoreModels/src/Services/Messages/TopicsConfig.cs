/*
 * Names a topic a service provides, with its throttling value.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class TopicsConfig
    {
        /// <summary>Name.</summary>
        public string Name { get; set; }

        public int Throttling { get; set; }
    }
}
