/*
 * Carries a SubscriptionModel with an event. The model is fixed when the args are built and is
 * read through Model.
 */
namespace MelriFen.Core.Services.Business.Subscriptions;

using System;
using MelriFen.Api.Models;
using MvvmCross.ViewModels;

public class SubscriptionsEventArgs : EventArgs
{
    public SubscriptionsEventArgs(SubscriptionModel model)
    {
        this.Model = model;
    }

    public SubscriptionModel Model { get; }
}
