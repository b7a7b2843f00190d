/*
 * Turns subscription-related SignalR messages into events. Handle consumes the init, bought and
 * used types and returns false for any other, letting the dispatcher try later handlers. Init and
 * bought share SubscriptionUpdatedAction, which deserializes a SubscriptionModel with
 * Newtonsoft.Json. It raises the given event with the model, or with null on empty or unparsable
 * input. Used messages deserialize into a RemainingTripsModel that is passed directly as the event
 * argument.
 */
using System;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Business.Subscriptions;
using MelriFen.Core.Utils;
using Newtonsoft.Json;

namespace MelriFen.Core.Services.Internal.WebSockets.Handlers;

public class SubscriptionsSignalRMessageHandler : ISignalRMessageHandler
{
    public EventHandler<SubscriptionsEventArgs> SubscriptionInit { get; set; }

    public EventHandler<SubscriptionsEventArgs> SubscriptionBought { get; set; }

    public EventHandler<RemainingTripsModel> SubscriptionUsed { get; set; }

    public bool Handle(SignalRMessageType type, string msg)
    {
        switch (type)
        {
            case SignalRMessageType.SubscriptionInit:
                SubscriptionUpdatedAction(msg, SubscriptionInit, "init");
                return true;
            case SignalRMessageType.SubscriptionBought:
                SubscriptionUpdatedAction(msg, SubscriptionBought, "bought");
                return true;
            case SignalRMessageType.SubscriptionUsed:
                SubscriptionUsedAction(msg);
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// A parse failure is only logged and raises no event, unlike the init and bought paths, which
    /// always raise one.
    /// </summary>
    private void SubscriptionUsedAction(string msg)
    {
        try
        {
            RemainingTripsModel remainingTrip = JsonConvert.DeserializeObject<RemainingTripsModel>(msg);
            SubscriptionUsed?.Invoke(this, remainingTrip);

        }
        catch (Exception e)
        {
            Logger.Error($"Subscription used deserialization failure: {e.Message}");
        }
    }

    /// <summary>
    /// Raises eventOccured once on every path if it has subscribers: with the model on success, and
    /// with null for empty input, a null deserialization result or an exception; loggerMsg only
    /// labels the log lines.
    /// </summary>
    private void SubscriptionUpdatedAction(string msg, EventHandler<SubscriptionsEventArgs> eventOccured, string loggerMsg)
    {

        if (string.IsNullOrEmpty(msg))
        {
            eventOccured?.Invoke(this, new SubscriptionsEventArgs(null));
            Logger.Info($"Subscription {loggerMsg} - null/empty");
            return;
        }

        try
        {
            var model = JsonConvert.DeserializeObject<SubscriptionModel>(msg);

            if (model != null)
            {
                eventOccured?.Invoke(this, new SubscriptionsEventArgs(model));
                Logger.Info($"Subscription {loggerMsg} {msg}");
                return;
            }
            else
            {
                Logger.Error($"Error while parsing Subscription message. Deserialization succeeded, but model is invalid. {msg}");
            }
        }
        catch (Exception e)
        {
            Logger.Error($"Error while parsing Subscription message {msg}, {e.Message}");
        }

        eventOccured?.Invoke(this, new SubscriptionsEventArgs(null));
    }
}
