/*
 * Transfer shape of one item, carrying only its Uid, Tid and User strings.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeItem
    {
        public string Uid { get; set; }
        public string Tid { get; set; }
        public string User { get; set; }
    }
}
