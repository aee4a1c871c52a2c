/*
 * Transfer shape of a good with its name, image, external id and the items belonging to it.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeGood
    {
        public string Name { get; set; }
        public string Image { get; set; }
        public string ExternalId { get; set; }
        public ExchangeItem[] Items { get; set; }
    }
}
