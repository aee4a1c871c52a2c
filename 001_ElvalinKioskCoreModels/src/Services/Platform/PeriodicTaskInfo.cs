namespace Elvalin.Kiosk.Core.Models.Services.Platform
{
    /// <summary>
    /// Represents periodic service task information.
    /// </summary>
    public class PeriodicTaskInfo
    {
        /// <summary>
        /// Gets or sets the task name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the service name.
        /// </summary>
        public string ServiceName { get; set; }
        /// <summary>
        /// Gets or sets the operation name.
        /// </summary>
        public string Operation { get; set; }
        /// <summary>
        /// Gets or sets the sleep duration after the operation in milliseconds.
        /// </summary>
        public int Sleep { get; set; }
        /// <summary>
        /// Gets or sets the queue name.
        /// </summary>
        public string Queue { get; set; } = "default";
    }
}
