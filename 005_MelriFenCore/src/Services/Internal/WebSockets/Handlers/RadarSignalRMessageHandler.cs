/*
 * Turns radar-related SignalR messages into events for subscribers. Handle switches on the message
 * type, runs the matching action and returns true when the message counts as consumed.
 * CountrySwitched and unknown types return false, so the dispatcher keeps offering them to further
 * handlers. Radar init messages are parsed from JSON into a RadarModel, and RadarInit is raised on
 * every path, with the model when valid and with null otherwise.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Utils;

namespace MelriFen.Core.Services.Internal.WebSockets.Handlers;

public class RadarSignalRMessageHandler : ISignalRMessageHandler
{
    public EventHandler<EventArgs> RadarInit { get; set; }

    public EventHandler RadarAutoReserved { get; set; }

    public EventHandler RadarStopped { get; set; }

    public bool Handle(SignalRMessageType type, string message)
    {
        switch (type)
        {
            case SignalRMessageType.CountrySwitched:
                CountrySwitchedAction();
                return false;
            case SignalRMessageType.RadarInit:
                RadarInitAction(message);
                break;
            case SignalRMessageType.RadarFound:
                RadarFound();
                break;
            case SignalRMessageType.RadarAutoReserved:
                RadarAutoReservedAction();
                break;
            case SignalRMessageType.RadarStopped:
                RadarStoppedAction();
                break;
            default:
                return false;
        }
        return true;
    }

    /// <summary>
    /// A country switch reuses the RadarInit event but passes plain EventArgs.Empty rather than a
    /// RadarEventArgs.
    /// </summary>
    private void CountrySwitchedAction()
    {
        RadarInit?.Invoke(this, EventArgs.Empty);
    }

    private void RadarInitAction(string message)
    {
        if (string.IsNullOrEmpty(message))
        {
            RadarInit?.Invoke(this, new RadarEventArgs(null));
            Logger.Info($"Radar init - null/empty");
            return;
        }

        try
        {
            // JsonStringEnumConverter lets enum properties in the payload arrive as names as well
            // as numbers.
            var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
            var model = JsonSerializer.Deserialize<RadarModel>(message, options);

            // Both coordinates must exceed 1e-9, so a payload with Latitude 0, or any value at or
            // below zero, counts as invalid and ends in a null RadarEventArgs below.
            if (model != null && model.Longitude > 1e-9 && model.Latitude > 1e-9)
            {
                RadarInit?.Invoke(this, new RadarEventArgs(model));
                Logger.Info("Radar init " + message);
                return;
            }
            else
            {
                Logger.Error($"Error while parsing Radar message. Deserialization succeeded, but model is invalid. {message}");
            }
        }
        catch (Exception e)
        {
            Logger.Error($"Error while parsing Radar message {message}, {e.Message}");
        }

        // Reached after an invalid model or a parse error, so listeners still receive an init
        // event, just without a model.
        RadarInit?.Invoke(this, new RadarEventArgs(null));
    }

    /// <summary>
    /// Only logged; no event is raised for this type, yet Handle still reports it as handled.
    /// </summary>
    private void RadarFound()
    {
        Logger.Info($"Radar found");
    }

    private void RadarAutoReservedAction()
    {
        RadarAutoReserved?.Invoke(this, EventArgs.Empty);
        Logger.Info($"Radar auto reserve");
    }

    private void RadarStoppedAction()
    {
        RadarStopped?.Invoke(this, EventArgs.Empty);
        Logger.Info($"Radar stopped");
    }
}
