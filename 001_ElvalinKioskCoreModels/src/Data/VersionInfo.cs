namespace Elvalin.Kiosk.Core.Models.Data
{
    /// <summary>
    /// The platform's version; no member is read by this library.
    /// </summary>
    public class VersionInfo
    {
    }
}
