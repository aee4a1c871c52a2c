// Stand-in for the Lextm.SharpSnmpLib package, which the registry does not serve: only the one
// type that 001's ISnmpService names, with no members, since nothing here reads one.
namespace Lextm.SharpSnmpLib
{
    /// <summary>
    /// An SNMP variable as ISnmpService returns it.
    /// </summary>
    public sealed class Variable
    {
    }
}
