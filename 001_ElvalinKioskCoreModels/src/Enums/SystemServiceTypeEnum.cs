/*
 * Service categories starting at 1, with Platform and TerminalPackage implicitly 2 and 3.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum SystemServiceTypeEnum
    {
        System = 1,

        Platform,

        TerminalPackage
    }
}
