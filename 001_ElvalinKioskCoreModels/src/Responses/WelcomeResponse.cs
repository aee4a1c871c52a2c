/*
 * Carries a version string that defaults to 1.0.0.
 */
namespace Elvalin.Kiosk.Core.Models.Responses
{
    public class WelcomeResponse
    {
        public string Version { get; set; } = "1.0.0";
    }
}
