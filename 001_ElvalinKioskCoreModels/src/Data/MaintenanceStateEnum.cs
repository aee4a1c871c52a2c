/*
 * Maintenance progress states, with Unknown = 0 as the default value.
 */
namespace Elvalin.Kiosk.Core.Models.Data
{
    public enum MaintenanceStateEnum
    {
        Unknown = 0,

        Running = 1,

        Done = 2,

        Failed = 3
    }
}
