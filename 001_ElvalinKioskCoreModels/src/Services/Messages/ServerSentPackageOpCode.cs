/*
 * Server packet opcodes 1 to 5, apart from the 100-range client opcodes; zero has no member.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public enum ServerSentPackageOpCode
    {
        Message = 1,
        Error = 2,
        Result = 3,
        CommandResponse = 4,
        TopicsResponse = 5
    }
}
