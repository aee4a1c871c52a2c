/*
 * Kinds of data attached to a log record, with implicit values from None = 0.
 */
namespace Elvalin.Kiosk.Core.Models.Enums
{
    public enum LogRecortDataTypeEnum
    {
        None,

        Text,

        URL,

        JSON
    }
}
