using System;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// Maintenance progress as kept in the maintenance file.
    /// </summary>
    public class MaintenanceInfo
    {
        public MaintenanceStateEnum State { get; set; }

        public List<MaintanceLogRecord> Logs { get; set; } = new List<MaintanceLogRecord>();

        public string Step { get; set; }

        public int Progress { get; set; }
    }

    /// <summary>
    /// One timestamped maintenance log line.
    /// </summary>
    public class MaintanceLogRecord
    {
        public string Log { get; set; }

        public DateTime Date { get; set; }

        public string Data { get; set; }
    }
}
