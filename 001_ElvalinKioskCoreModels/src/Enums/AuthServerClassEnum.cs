/*
 * Authentication server classes. They start at 1, so a default of 0 matches no member.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum AuthServerClassEnum
    {
        LDAP = 1,

        Radius = 2
    }
}
