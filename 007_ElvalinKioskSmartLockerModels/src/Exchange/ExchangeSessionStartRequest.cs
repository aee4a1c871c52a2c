/*
 * Asks to start a session for a user and a locker, both given by external ids.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeSessionStartRequest
    {
        public string UserExternalId { get; set; }
        public string LockerExternalId { get; set; }
    }
}
