/*
 * An untyped delegate taking two object arguments, plus a three-value object-action enum.
 */
namespace Elvalin.Kiosk.Core.Models.Events
{
    public delegate void EventCallback(object SourceParams, object Params);
    public enum ObjectActionEnum
    {
        Updated = 0,
        Created = 1,
        Deleted = 2,
    }
}
