/*
 * ParseEmail takes an email path and an attachments path and returns a MailParserResult.
 */
using Elvalin.Kiosk.Core.Models.Services.Utils;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IEmailParser
    {
        MailParserResult ParseEmail(string emailPath, string attachmentsPath);
    }
}
