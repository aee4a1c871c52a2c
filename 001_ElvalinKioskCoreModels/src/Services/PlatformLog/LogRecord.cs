/*
 * Extends a log request with a DateTime timestamp.
 */
using System;
using Elvalin.Kiosk.Core.Models.Requests.PlatformLog;
namespace Elvalin.Kiosk.Core.Models.Services.PlatformLog
{
    public class LogRecord : LogRequest
    {
        public DateTime Timestamp { get; set; }
    }
}
