/*
 * Opens and closes a socket connection through async Connect and Disconnect.
 */
using System.Threading.Tasks;

namespace MelriFen.Api.Interfaces
{
    public interface IWebSocketClient
    {
        Task Connect();
        Task Disconnect();
    }
}
