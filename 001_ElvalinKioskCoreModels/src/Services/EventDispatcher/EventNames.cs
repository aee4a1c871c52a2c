/*
 * Holds event names as compile-time string constants; since each is const, its value is copied
 * into any code that references it, so changing a value needs that code rebuilt.
 */
namespace Elvalin.Kiosk.Core.Models.Services.EventDispatcher
{
    public class EventNames
    {
        public const string JOB_RECEIVED = "job.received";
        public const string JOB_PROCESSED = "job.processed";
        public const string SETTINGS_CHANGED = "settings.change";
        public const string SNMP_ALERT_NEW = "alert.new";
        public const string SNMP_ALERT_CLOSE = "alert.close";
        public const string SNMP_TONER_HISTORY = "toner.daily.history";
        public const string SNMP_TONER_CHANGED = "toner.changed";
        public const string JOB_STATE_CHANGED = "job.stateChanged";
        /// <summary>
        /// These two values use a mixed-case prefix, unlike the lowercase dotted names around them.
        /// </summary>
        public const string LICENSE_CHANGED = "LicenseManager.change";
        public const string LICENSE_USAGE_CHANGED = "LicenseManager.usageChange";
        public const string DATA_QUEUE_CHANGED = "myq.queues.change";
        public const string ORM_JOB_CHANGED = "orm.job.changed";
        public const string ORM_OBJECTS_CHANGED = "orm.objectsChanged";
    }
}
