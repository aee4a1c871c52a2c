/*
 * A service reference, its class name and the interfaces it implements.
 */
namespace Elvalin.Kiosk.Core.Models.Responses
{
    public class ServiceDiscoveryResponse
    {
        public string Reference { get; set; }

        public string[] Interfaces { get; set; }

        public string Class { get; set; }
    }

    
}
