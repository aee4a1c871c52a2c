/*
 * Holds one task-queue entry: its identity, options, retry count, state, local Created, Started
 * and Finished times, delay and queue name. It also carries the platform commands for running and
 * for finishing, and a delegate that can be run directly. Started and Finished are nullable,
 * unlike Created.
 */
using System;
using Elvalin.Kiosk.Core.Models.Enums;
using Elvalin.Kiosk.Core.Models.Requests;
using Elvalin.Kiosk.Core.Models.Requests.TaskQueue;

namespace Elvalin.Kiosk.Core.Models.Services.TaskQueque
{
    /// <summary>
    /// A queued task with its run state; times are local.
    /// </summary>
    public class TaskInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public TaskOptions Options { get; set; }

        public int RetryCounter { get; set; }

        public TaskStateEnum State { get; set; }

        public DateTime Created { get; set; }

        public DateTime? Started { get; set; }

        public DateTime? Finished { get; set; }

        public int Delay { get; set; }

        public string Queue { get; set; }

        public PlatformApiCommand RunOperation { get; set; }

        public PlatformApiCommand FinishedOperation { get; set; }

        public Action Action { get; set; }
    }
}
