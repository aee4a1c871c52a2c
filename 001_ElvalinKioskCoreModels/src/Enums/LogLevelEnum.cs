/*
 * Log severities with implicit values 0 to 6, so reordering members changes their numbers.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum LogLevelEnum
    {
        Information,

        Warning,

        Error,

        Notice,

        Debug,

        Trace,

        Critical
    }
}
