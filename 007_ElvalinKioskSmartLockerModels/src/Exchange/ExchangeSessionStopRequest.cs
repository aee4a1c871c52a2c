/*
 * Stop request identifying only the locker, by its external id.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeSessionStopRequest
    {
        public string LockerExternalId { get; set; }
    }
}
