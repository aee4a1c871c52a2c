namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// SNMP connection settings of a request; no member is read by this library.
    /// </summary>
    public class Snmpprofile
    {
    }
}
