/*
 * Reads one OID from an SNMP address with a settings profile; Timeout defaults to 10000.
 */
using Elvalin.Kiosk.Core.Models.Data;

namespace Elvalin.Kiosk.Core.Models.Requests.Snmp
{
    public class SnmpGetRequest
    {
        public string Address { get; set; }

        public Snmpprofile Settings { get; set; }

        public string Oid { get; set; }

        public int Timeout { get; set; } = 10000;
    }
}
