/*
 * Mutable struct of body content and its MIME type; both fields default to null.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Utils
{
    public struct BodyDetails
    {
        public string Content;
        public string MimeType;
    }
}
