/*
 * One metric value, named by group and name, with untyped data.
 */
namespace Elvalin.Kiosk.Core.Models.Monitoring
{
    public class MetricsData
    {
        public string Group { get; set; }

        public string Name { get; set; } 

        public object Data { get; set; }


    }
}
