/*
 * Logging contract with three overloads: a plain message, an entity plus an action, or an action
 * alone. Each returns a nullable int, and skipDB asks the logger to skip the database record.
 */
using Microsoft.Extensions.Logging;

namespace Elvalin.Kiosk.SmartLocker.Models;

public interface ILoggerService
{
    int? Log(object source, LogLevel logLevel, string message, string additional = "", int? userId = null, bool skipDB = false);
    int? Log(object source, LogLevel logLevel, object entity, string action, string message = "", string additional = "", int? userId = null, bool skipDB = false);
    int? Log(object source, LogLevel logLevel, string action, string message = "", string additional = "", int? userId = null, bool skipDB = false);
}
