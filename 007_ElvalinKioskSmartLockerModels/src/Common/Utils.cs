/*
 * Builds one text key for an item or tag from its EPC or Uid, TID and user-bank values, with
 * extension methods that pass each record type's three fields to the same joiner.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;
using Elvalin.Kiosk.SmartLocker.Models.Requests;
using Elvalin.Kiosk.SmartLocker.Models.Exchange;

namespace Elvalin.Kiosk.SmartLocker.Models.Common
{
    public static class Utils
    {
        public static string? GetUniqueCode(string? epc, string? tid, string? user)
        {

            // Each non-empty part gets a trailing '|' in that order, then edge pipes are trimmed:
            // "A", null, "U" gives "A|U|" and then "A|U". All empty gives "", not null.
            return ((string.IsNullOrEmpty(epc) ? "" : epc + "|") + (string.IsNullOrEmpty(tid) ? "" : tid + "|") + (string.IsNullOrEmpty(user) ? "" : user + "|")).Trim('|');
        }
        public static string? GetUniqueCode(this Item item) => GetUniqueCode(item.Uid, item.Tid, item.User);

        public static string? GetUniqueCode(this TagData item) => GetUniqueCode(item.Epc, item.Tid, item.UserBank);

        public static string? GetUniqueCode(this ExchangeItemCell item) => GetUniqueCode(item.Uid, item.Tid, item.User);

        public static string? GetUniqueCode(this ExchangeItem item) => GetUniqueCode(item.Uid, item.Tid, item.User);
    }
}
