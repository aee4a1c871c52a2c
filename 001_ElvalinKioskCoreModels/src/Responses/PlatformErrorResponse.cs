/*
 * Error responses in generic and untyped forms. Each adds an error reference, a message, the
 * service, the operation and extra data to the base response; its strings default to empty and the
 * data to null.
 */
namespace Elvalin.Kiosk.Core.Models.Responses
{
    public class PlatformErrorResponse<T> : PlatformResponse<T>
    {
        public string ErrRef { get; set; } = "";

        public string ErrMsg { get; set; } = "";

        public string Service { get; set; } = "";

        public string Operation { get; set; } = "";

        public object ErrorData { get; set; } = null;

        public PlatformErrorResponse()
        {
            // A non-zero code, so IsSuccess is false for every error response unless Result is
            // later changed.
            Result = 1359;
        }
    }

    public class PlatformErrorResponse : PlatformResponse
    {
        public string ErrRef { get; set; } = "";

        public string ErrMsg { get; set; } = "";

        public string Service { get; set; } = "";

        public string Operation { get; set; } = "";

        public object ErrorData { get; set; } = null;

        public PlatformErrorResponse()
        {
            Result = 1359;
        }
    }
}
