/*
 * Short-backed codes for confirmation token purposes and delivery transports, numbered from one.
 */
namespace Elvalin.Kiosk.SmartLocker.Models;

public enum ConfirmationTokenType : short
{
    EmailConfirmation = 1,
    
    PasswordReset = 2,
    
    EmailChange = 3
}

public enum ConfirmationTransportType : short
{
    Email = 1,
    Sms = 2
}
