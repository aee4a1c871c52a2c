/*
 * Transfer shape of a Session that names the user and locker by external id instead of database
 * ids, with the start and end item snapshots as ExchangeItemCell arrays.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using System;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeSessionData
    {
        /// <summary>
        /// Both arrays default to empty rather than null.
        /// </summary>
        public ExchangeItemCell[] StartItems { get; set; } = new ExchangeItemCell[0];
        public ExchangeItemCell[] EndItems { get; set; } = new ExchangeItemCell[0];
    }

    public class ExchangeSession
    {
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public string UserExternalId { get; set; }
        public SessionTypeEnum SessionType { get; set; }
        public ExchangeSessionData State { get; set; }
        public string LockerExternalId { get; set; }
        public Guid SessionId { get; set; }
    }
}
