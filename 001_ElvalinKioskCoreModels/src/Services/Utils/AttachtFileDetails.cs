/*
 * Mutable struct pairing a Path with a RealFilename; both strings default to null.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Utils
{
    public struct AttachtFileDetails
    {               
        public string Path;
        public string RealFilename;       
    }
}
