/*
 * Takes a WebSocket with string data, plus a parameterless RegisterTopics step.
 */
using Elvalin.Kiosk.Core.Models.Services.Messages;
using System.Net.WebSockets;

namespace Elvalin.Kiosk.Core.Models.Interfaces
{
    public interface IMessagesService
    {
        void ProcessMessage(WebSocket webSocket,string data);

        void RegisterTopics();
    }
}
