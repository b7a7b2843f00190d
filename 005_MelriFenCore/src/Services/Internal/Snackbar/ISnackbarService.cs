/*
 * Snackbar store: Show accepts a view model, SnackbarViewModels holds entries keyed by Guid, and
 * the CollectionUpdated event passes a Guid.
 */
using System;
using System.Collections.Generic;
using MelriFen.Core.ViewModels.Misc.Snackbar;

namespace MelriFen.Core.Services.Internal.Snackbar
{
    public interface ISnackbarService
    {
        event EventHandler<Guid> CollectionUpdated;

        Dictionary<Guid, SnackbarViewModel> SnackbarViewModels { get; }

        void Show(SnackbarViewModel snackbarViewModel);
    }
}
