/*
 * Source and destination formats and full paths for converting one file into another.
 */
namespace Elvalin.Kiosk.Core.Models.Requests.Utils
{
    public class ConvertRequest
    {
        public string srcFormat { get; set; }

        public string dstFormat { get; set; }

        public string srcFullPath { get; set; }

        public string dstFullPath { get; set; }
    }
}
