/*
 * One log entry: level, context, subsystem, source file and line, message and named values, plus
 * optional data whose kind is given by DataType.
 */
using Elvalin.Kiosk.Core.Models.Enums;
using System.Collections.Generic;

namespace Elvalin.Kiosk.Core.Models.Requests.PlatformLog
{
    public class LogRequest
    {
        public LogLevelEnum Level { get; set; }

        public string Context { get; set; }

        public int Subsystem { get; set; }

        public string? Data { get; set; }

        public LogRecortDataTypeEnum DataType { get; set; }

        public int Line { get; set; }

        public string Filename { get; set; }

        public string Message { get; set; }

        public Dictionary<string, string> Values { get; set; }
    }
}
