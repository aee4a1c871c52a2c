/*
 * Transfer shape of a credential: login, password and CredentialTypeEnum, without the database id
 * or user link.
 */
using Elvalin.Kiosk.SmartLocker.Models.Database;

namespace Elvalin.Kiosk.SmartLocker.Models.Exchange
{
    public class ExchangeCredential
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public CredentialTypeEnum Type { get; set; }
    }
}
