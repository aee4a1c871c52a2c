/*
 * Plain classes for platform metrics in JSON: counters for the thread manager, log, printer
 * events, caches, data store, workers, messages, print service and session pool. Platform and
 * PrintService map sections whose JSON keys begin with "/", such as "/threadManager", through
 * JsonProperty, so their C# names differ from those keys. The remaining properties rely on
 * Newtonsoft's default name matching.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Services.PlatformInfo
{
    public class Platform
    {
        [Newtonsoft.Json.JsonProperty("/threadManager")]
        public ThreadManager ThreadManager { get; set; }

        [Newtonsoft.Json.JsonProperty("/log")]
        public Log Log { get; set; }
    }

    public class ThreadManager
    {
        public int BusyThreads { get; set; }

        public int CreatedThreads { get; set; }

        public int IdleThreads { get; set; }

        public string[] BusyThreadNames { get; set; }

        public int Requests { get; set; }
    }

    public class Log
    {
        public int MessageCount { get; set; }

        public int MessagesPerSecond { get; set; }

        public int WriteQueueSize { get; set; }
    }

    public class PrinterEvents
    {
        public int TotalOccurrences { get; set; }

        public int OpenOccurrences { get; set; }

        public int TotalExecutions { get; set; }

        public int ActiveExecutions { get; set; }
    }

    public class MemCacheMetrics
    {
        public int Size { get; set; }

        public int MaxSize { get; set; }

        public int Hits { get; set; }

        public int Misses { get; set; }

        public int Updates { get; set; }
    }

    public class DataStore
    {
        public int Size { get; set; }

        public int Commit { get; set; }

        public int Rollback { get; set; }

        public int Get { get; set; }

        public int GetSubtree { get; set; }

        public int Set { get; set; }

        public int Delete { get; set; }
    }

    public class WorkersMetrics
    {
        /// <summary>
        /// Workers is a public field, not a property; Newtonsoft.Json still serializes public
        /// fields by default.
        /// </summary>
        public WorkerMetric[] Workers;
    }

    public class WorkerMetric
    {
        public int ProcessId { get; set; }

        public ProcStateEnum State { get; set; }

        public int RequestCount { get; set; }
    }

    /// <summary>
    /// Shares its name with the sibling Services.Messages namespace, so references from code under
    /// Services may need the full name.
    /// </summary>
    public class Messages
    {
        public int Connections { get; set; }

        public int Subscriptions { get; set; }

        public int Queued { get; set; }

        public int Sent { get; set; }

        public int History { get; set; }
    }

    /// <summary>
    /// Reuses the ThreadManager shape from Platform and adds sections under "/orm" and "/cache".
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

    /// <summary>
    /// Has the same counters as MemCacheMetrics but is a separate type, used by both PrintService
    /// and Orm.
    /// </summary>
    public class Cache
    {
        public int Size { get; set; }

        public int MaxSize { get; set; }

        public int Hits { get; set; }

        public int Misses { get; set; }

        public int Updates { get; set; }
    }

    public class Orm
    {
        /// <summary>
        /// The key is given explicitly as camelCase "sessionPool"; Cache has no attribute and uses
        /// default name matching.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sessionPool")]
        public SessionPool SessionPool { get; set; }

        public Cache Cache { get; set; }
    }

    public class SessionPool
    {
        public int InUse { get; set; }

        public int InPool { get; set; }

        public int Created { get; set; }

        public int Requests { get; set; }
    }
    
}
