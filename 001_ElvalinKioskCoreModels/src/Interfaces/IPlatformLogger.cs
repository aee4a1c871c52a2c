namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    /// <summary>
    /// One method per log level, named after the Microsoft.Extensions.Logging levels.
    /// </summary>
    public interface IPlatformLogger
    {
        void LogInformation(string message);
        void LogError(string message);
        void LogDebug(string message);
        void LogWarning(string message);
        void LogTrace(string message);
        void LogCritical(string message);
    }

    /// <summary>
    /// The logger the platform hands to a service, named after that service.
    /// </summary>
    public interface IPlatformLogger<out T> : IPlatformLogger
    {
    }
}
