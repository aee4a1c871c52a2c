/*
 * Constants naming two system topics: service menu navigation and package topic registration.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public class TopicNames
    {
        public const string NAVIGATE_SERVICE_MENU = "system.navigate.service.menu";
        public const string PACKAGE_TOPIC_REGISTER = "system.package.topic";
    }
}
