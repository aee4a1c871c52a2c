/*
 * Single-method contract: GetMetrics takes no arguments and returns MetricsData.
 */
using Elvalin.Kiosk.Core.Models.Monitoring;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IMetricsProvider
    {
        MetricsData GetMetrics();
    }
}
