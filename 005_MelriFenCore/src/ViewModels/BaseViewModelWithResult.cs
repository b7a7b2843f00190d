/*
 * Adds result returning to BaseViewModel. CloseWithResult closes the view model once and then, if
 * NameForNavResult is set, publishes the result in a NavigationResultMessage that the caller
 * matches by that name.
 */
using MelriFen.Core.Messages;

using System;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels
{
    public abstract class BaseViewModel<T, TResult> : BaseViewModel<T>
    {
        // Is navigation close called
        private bool _isCloseCalled;

        protected async Task CloseWithResult(TResult result)
        {
            // The flag is set before the await, so a second call made while closing is still in
            // progress returns without closing again or publishing twice.
            if (_isCloseCalled)
            {
                return;
            }

            _isCloseCalled = true;

            await Navigation.Close(this);

            // The result is published only after the close completes; with no NameForNavResult it
            // is dropped.
            if (!string.IsNullOrEmpty(NameForNavResult))
            {
                CommonService.Messenger.Publish(
                    new NavigationResultMessage<TResult>(this, NameForNavResult, result));
            }
        }
    }
}
