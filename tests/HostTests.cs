using KioskHost;

namespace Elvalin.Kiosk.Tests
{
    /// <summary>
    /// Stops, after each test, every host the test started, so no service keeps polling.
    /// </summary>
    public abstract class HostTests : IDisposable
    {
        internal static readonly List<PlatformHost> Started = new List<PlatformHost>();

        public void Dispose()
        {
            foreach (var host in Started) host.Service.StopService();
            Started.Clear();
        }
    }
}
