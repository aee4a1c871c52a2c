namespace Elvalin.Kiosk.Core.Models.Services.PlatformInfo
{
    /// <summary>
    /// Metric groups keyed by JSON property names that begin with "/".
    /// </summary>
    public class Platform
    {
        [Newtonsoft.Json.JsonProperty("/threadManager")]
        public ThreadManager ThreadManager { get; set; }

        [Newtonsoft.Json.JsonProperty("/log")]
        public Log Log { get; set; }
    }

    /// <summary>
    /// Thread pool counters; the busy thread names are listed next to the busy count.
    /// </summary>
    public class ThreadManager
    {
        public global::System.Int32 BusyThreads { get; set; }

        public global::System.Int32 CreatedThreads { get; set; }

        public global::System.Int32 IdleThreads { get; set; }

        public global::System.String[] BusyThreadNames { get; set; }

        public global::System.Int32 Requests { get; set; }
    }

    public class Log
    {
        public global::System.Int32 MessageCount { get; set; }

        public global::System.Int32 MessagesPerSecond { get; set; }

        public global::System.Int32 WriteQueueSize { get; set; }
    }

    /// <summary>
    /// Counters kept as Int32; a value larger than int.MaxValue fails to deserialize.
    /// </summary>
    public class PrinterEvents
    {
        public global::System.Int32 TotalOccurrences { get; set; }

        public global::System.Int32 OpenOccurrences { get; set; }

        public global::System.Int32 TotalExecutions { get; set; }

        public global::System.Int32 ActiveExecutions { get; set; }
    }

    /// <summary>
    /// Cache counters with hits and misses, shaped the same as Cache.
    /// </summary>
    public class MemCacheMetrics
    {
        public global::System.Int32 Size { get; set; }

        public global::System.Int32 MaxSize { get; set; }

        public global::System.Int32 Hits { get; set; }

        public global::System.Int32 Misses { get; set; }

        public global::System.Int32 Updates { get; set; }
    }

    /// <summary>
    /// Operation counters for the data store.
    /// </summary>
    public class DataStore
    {
        public global::System.Int32 Size { get; set; }

        public global::System.Int32 Commit { get; set; }

        public global::System.Int32 Rollback { get; set; }

        public global::System.Int32 Get { get; set; }

        public global::System.Int32 GetSubtree { get; set; }

        public global::System.Int32 Set { get; set; }

        public global::System.Int32 Delete { get; set; }
    }

    public class WorkersMetrics
    {
        /// <summary>
        /// This is a public field, not a property; Newtonsoft.Json still serializes it.
        /// </summary>
        public WorkerMetric[] Workers;
    }

    /// <summary>
    /// The state of one worker process, with the number of requests it has handled.
    /// </summary>
    public class WorkerMetric
    {
        public global::System.Int32 ProcessId { get; set; }

        public global::Elvalin.Kiosk.Core.Models.Enums.ProcStateEnum State { get; set; }

        public global::System.Int32 RequestCount { get; set; }
    }

    public class Messages
    {
        public global::System.Int32 Connections { get; set; }

        public global::System.Int32 Subscriptions { get; set; }

        public global::System.Int32 Queued { get; set; }

        public global::System.Int32 Sent { get; set; }

        public global::System.Int32 History { get; set; }
    }

    /// <summary>
    /// Print service metrics; the JSON keys begin with "/", like those in Platform.
    /// </summary>
    public class PrintService
    {
        [Newtonsoft.Json.JsonProperty("/threadManager")]
        public ThreadManager ThreadManager { get; set; }

        [Newtonsoft.Json.JsonProperty("/orm")]
        public Orm Orm { get; set; }

        [Newtonsoft.Json.JsonProperty("/cache")]
        public Cache Cache { get; set; }
    }

    public class Cache
    {
        public global::System.Int32 Size { get; set; }

        public global::System.Int32 MaxSize { get; set; }

        public global::System.Int32 Hits { get; set; }

        public global::System.Int32 Misses { get; set; }

        public global::System.Int32 Updates { get; set; }
    }

    public class Orm
    {
        /// <summary>
        /// Read from the camelCase key "sessionPool"; Cache uses the default name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sessionPool")]
        public global::Elvalin.Kiosk.Core.Models.Services.PlatformInfo.SessionPool SessionPool { get; set; }

        public global::Elvalin.Kiosk.Core.Models.Services.PlatformInfo.Cache Cache { get; set; }
    }

    public class SessionPool
    {
        public global::System.Int32 InUse { get; set; }

        public global::System.Int32 InPool { get; set; }

        public global::System.Int32 Created { get; set; }

        public global::System.Int32 Requests { get; set; }
    }
    
}
