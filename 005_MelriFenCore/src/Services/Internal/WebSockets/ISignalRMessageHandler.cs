/*
 * Handler that takes a SignalRMessageType and a raw string message and returns a bool.
 */
using MelriFen.Api.Dto.Enum;

namespace MelriFen.Core.Services.Internal.WebSockets
{
    public interface ISignalRMessageHandler
    {
        bool Handle(SignalRMessageType type, string message);
    }
}
