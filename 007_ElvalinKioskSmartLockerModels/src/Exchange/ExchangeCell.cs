/*
 * Transfer shape of one cell, naming its dimension by CellDimensionName instead of the database id
 * used by Cell.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeCell
    {
        public string Name { get; set; }
        public string CellDimensionName { get; set; }
        public string ExternalId { get; set; }
        public int PositionLeft { get; set; }
        public int PositionTop { get; set; }
    }
}
