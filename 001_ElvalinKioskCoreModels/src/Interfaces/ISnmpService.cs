/*
 * SNMP contract built on SharpSnmpLib types: Get returns one Variable and GetSubtree returns an
 * array, both from an SnmpGetRequest.
 */
using Elvalin.Kiosk.Core.Models.Requests.Snmp;
using Lextm.SharpSnmpLib;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface ISnmpService
    {
        Variable Get(SnmpGetRequest request);

        Variable[] GetSubtree(SnmpGetRequest request);
    }
}
