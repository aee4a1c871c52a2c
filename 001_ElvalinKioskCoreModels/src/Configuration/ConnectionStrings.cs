/*
 * Holds the core database connection string and a query debugging flag that is off by default.
 */
namespace Elvalin.Kiosk.Core.Models.Configuration
{
    public class ConnectionStrings
    {
        public string DbCoreConnectionString { get; set; }

        public bool DebugQueries { get; set; } = false;
    }
}
