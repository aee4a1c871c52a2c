/*
 * Connection security for authentication servers: none, SSL or StartTLS.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum AuthServerSecurityEnum
    {
        None = 0,

        SSL = 1,

        StartTLS = 2
    }
}
