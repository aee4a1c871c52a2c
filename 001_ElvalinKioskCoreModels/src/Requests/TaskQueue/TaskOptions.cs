/*
 * Per-task settings: reference, retry count and backoff bounds, log context and subsystem,
 * uniqueness and tag; by default there are no retries and backoff runs from 5000 to 30000.
 */
using Elvalin.Kiosk.Core.Models.Enums;

namespace Elvalin.Kiosk.Core.Models.Requests.TaskQueue
{
	public class TaskOptions
	{
		public string Reference { get; set; }

		public int RetryCount { get; set; } = 0;

		public int RetryMinBackoff { get; set; } = 5000;

		public int RetryMaxBackoff { get; set; } = 30000;

		public string LogContext { get; set; }

		public int LogSubsystem { get; set; }

		public TaskUniquenessEnum Uniqueness { get; set; }

		public int Tag { get; set; }
	}
}
