/*
 * Two integer parameters for a tag analysis: a repeat count and a per-step timeout.
 */
namespace Elvalin.Kiosk.SmartLocker.Models.Requests
{
    public class AnalyzeTagsRequest
    {
        public int RepeatCount { get; set; }
        public int StepTimeout { get; set; }
    }
}
