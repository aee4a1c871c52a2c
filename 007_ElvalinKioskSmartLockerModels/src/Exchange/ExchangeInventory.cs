/*
 * Transfer shape of a locker's inventory: the locker id and a list of item-to-cell records. Each
 * record holds the item's strings together with its good and cell ids as text.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeItemCell
    {
        public string Uid { get; set; }
        public string Tid { get; set; }
        public string User { get; set; }
        public string GoodName { get; set; }
        public string GoodId { get; set; }
        public string CellId { get; set; }
    }

    public class ExchangeInventory
    {
        public string LockerId { get; set; }
        public ExchangeItemCell[] Items2Cells { get; set; }
    }
}
