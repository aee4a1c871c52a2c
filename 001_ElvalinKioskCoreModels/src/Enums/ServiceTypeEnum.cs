/*
 * Service implementation kinds, where None = 0 is the default value.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum ServiceTypeEnum
    {
        None = 0,

        Native = 1,

        Php = 2
    }
}
