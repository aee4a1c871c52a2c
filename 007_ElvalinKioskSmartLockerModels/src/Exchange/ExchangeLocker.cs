/*
 * Transfer shape of a locker with its descriptive fields, a UIConfig string, its model named by
 * LockerModelName and its cells as ExchangeCell entries.
 */
using System.Collections.Generic;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeLocker
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string UIConfig { get; set; }
        public string ExternalId { get; set; }
        public string Address { get; set; }
        public string LockerModelName { get; set; }
        public List<ExchangeCell> Cells { get; set; }
    }
}
