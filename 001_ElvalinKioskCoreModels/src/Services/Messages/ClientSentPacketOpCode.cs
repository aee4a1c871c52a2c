/*
 * Client packet opcodes in the 100 range, apart from the server opcodes 1 to 5.
 */
namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    public enum ClientSentPacketOpCode
    {
        Subscribe = 100,
        Unsubscribe = 101,
        Command = 102,
        Topics = 103
    }
}
