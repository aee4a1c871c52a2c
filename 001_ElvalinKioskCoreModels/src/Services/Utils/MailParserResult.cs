namespace Elvalin.Kiosk.Core.Models.Services.Utils
{
    /// <summary>
    /// What IEmailParser returns; no member is read by this library.
    /// </summary>
    public class MailParserResult
    {
    }
}
