/*
 * Exposes three toast sequences, nearby, asset and reservation, and one ToastsChanged event with
 * plain EventArgs, so handlers learn no detail from the event itself.
 */
using System;
using System.Collections.Generic;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;

namespace MelriFen.Core.Services.Business.Toast
{
    public interface IToastService
    {
        void Initialize();

        IEnumerable<IToast> NearbyToasts { get; }

        IEnumerable<IToast> AssetToasts { get; }

        IEnumerable<IToast> ReservationToasts { get; }

        event EventHandler ToastsChanged;
    }
}
