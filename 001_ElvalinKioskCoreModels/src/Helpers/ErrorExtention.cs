/*
 * Builds one text from an exception: its message and stack trace, then the message and stack trace
 * of each inner exception in turn, outermost first.
 */
using System;

namespace Elvalin.Kiosk.Core.Models.Helpers
{
    public static class ErrorExtention
    {
        public static string GetFullMessage(this Exception ex)
        {
            var stackTrace = ex.StackTrace;

            var msg = $"{ex.Message}" + "\n STACK: \n" + $"{stackTrace}";

            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                msg += $"\n Inner: {ex.Message}";
                msg += $" Inner stack: {ex.StackTrace}";
            }
            return msg;
        }
    }
}
