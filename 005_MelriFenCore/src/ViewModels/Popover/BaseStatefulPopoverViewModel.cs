/*
 * Shared base for popovers that move between states such as progress, alert and error, and that
 * turn failed API responses into translated titles, messages and button sets. Setting State raises
 * OnStateChanged and then the MVVM interaction, but only when the state actually changes.
 * SetInitialState writes the field without notifying anyone, so constructors can pick a starting
 * state. CloseCommand only raises OnCloseRequested and leaves the actual dismissal to whoever
 * listens.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Popover
{
    public class BaseStatefulPopoverViewModel : BaseViewModel
    {  
        private const string UnknownErrorLogKey = "UnkwownErrorPopover";
        protected const int AutoCloseTimerSecondsConst = 3;
        
        public event EventHandler OnCloseRequested;
        /// <summary>
        /// Carries the previous and new state together. For the same change it is raised before the
        /// interaction.
        /// </summary>
        public event EventHandler<(PopoverState previousState, PopoverState newState)>? OnStateChanged; 
        private readonly MvxInteraction<(PopoverState previousState, PopoverState newState)> _changeStateInteraction;
        
        private PopoverState _state;
        public bool IsSuccess { get; protected set; }

        public PopoverState State
        {
            get => _state;
            set => SetNewState(value);
        }

        /// <summary>
        /// False only in the Progress state, so this check blocks closing while an operation runs.
        /// </summary>
        public bool CanBeClosed => State != PopoverState.Progress;
        
        public IMvxInteraction<(PopoverState previousState, PopoverState newState)> ChangeStateInteraction => _changeStateInteraction;
        public AsyncCommand InitialAutoExecutingCommand { get; protected set; }
        public AsyncCommand CloseCommand { get; set; }
 
        public BaseStatefulPopoverViewModel()
        {
            _changeStateInteraction = new MvxInteraction<(PopoverState previousState, PopoverState newState)>();
           
            // CloseCommand is settable. The button builders below capture whatever CloseCommand
            // holds at the moment they are called.
            CloseCommand = new AsyncCommand(CloseCommandBehavior);
        }
        
        /// <summary>
        /// Writes the field directly and raises neither the event nor the interaction, which suits
        /// constructors that run before any view is listening.
        /// </summary>
        protected void SetInitialState(PopoverState state)
        {
            _state = state;
        }

        protected Task CloseCommandBehavior()
        {
            OnCloseRequested?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Picks the title in priority order: upgrade required, then a non-blank server message,
        /// then a timeout, then a generic unknown-error title. A server message wins even when the
        /// response also carries a timeout. Any exception is logged with the caller's member, file
        /// and line before the timeout check, so timeouts are logged too. The unknown-key entry is
        /// logged only when no earlier branch returned.
        /// </summary>
        protected string GetErrorTitleFromApiResponse(ApiResponse apiResponse, [CallerMemberName] string callerName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (apiResponse.IsUpgradeRequired)
            {
                return "VersionTooOldWarningTitle".GetTranslated();
            }

            if (!string.IsNullOrWhiteSpace(apiResponse?.Message))
            {
                return apiResponse.Message;
            }
            
            if (apiResponse?.Exception is not null)
            {
                Logger.Error(apiResponse.Exception, callerName, sourceFilePath, sourceLineNumber);
            }
            
            if (apiResponse?.Exception is TimeoutException)
            {
                return "NotificationsTimeoutExceptionTitle".GetTranslated();
            }
                
            Logger.Error(UnknownErrorLogKey, callerName, sourceFilePath, sourceLineNumber);
            return "NotificationsUnknownError".GetTranslated();
        }
        
        /// <summary>
        /// Priority order is upgrade required, then timeout, then the translated MessageKey. It
        /// falls back to the generic unknown-error message when the key or its translation is null.
        /// </summary>
        protected string GetErrorMessageFromApiResponse(ApiResponse apiResponse)
        {
            if (apiResponse.IsUpgradeRequired)
            {
                return "VersionTooOldWarning".GetTranslated();
            }
            
            if (apiResponse?.Exception is TimeoutException)
            {
                return "NotificationsTimeoutExceptionMessage".GetTranslated();
            }
            
            return apiResponse?.MessageKey?.GetTranslatedApiErrorKey() ?? "NotificationsUnknownErrorMessage".GetTranslated();
        }
        
        protected string GetErrorTitleUnknown([CallerMemberName] string callerName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            Logger.Error(UnknownErrorLogKey, callerName, sourceFilePath, sourceLineNumber);
            return "NotificationsUnknownError".GetTranslated();
        }
        
        protected string GetErrorMessageUnknown()
        {
            return "NotificationsUnknownErrorMessage".GetTranslated();
        }

        /// <summary>
        /// Retry (Primary) runs the given command and Cancel (Secondary) closes the popover.
        /// Subclasses pass the command that started the operation, so Retry repeats it.
        /// </summary>
        protected List<PopoverButtonConfig> GetDefaultErrorActionButtons(AsyncCommand command)
        {
            return new List<PopoverButtonConfig>
            {
                new PopoverButtonConfig("NotificationsRetry".GetTranslated(), PopoverButtonActionType.Primary, command),
                new PopoverButtonConfig("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, CloseCommand)
            };
        }

        /// <summary>
        /// The single button opens the app store and does not close the popover.
        /// </summary>
        protected List<PopoverButtonConfig> GetUpgradeRequiredErrorActionButtons()
        {
            return new List<PopoverButtonConfig>
            {
                new PopoverButtonConfig("NotificationsOk".GetTranslated(), PopoverButtonActionType.Primary, new AsyncCommand(async () => await AppOpener.OpenAppStore()))
            };
        }
        
        protected List<PopoverButtonConfig> GetDefaultAlertActionButtons(string primaryButtonTitle, AsyncCommand command)
        {
            return new List<PopoverButtonConfig>
            {
                new PopoverButtonConfig(primaryButtonTitle, PopoverButtonActionType.Primary, command),
                new PopoverButtonConfig("NotificationsCancel".GetTranslated(), PopoverButtonActionType.Secondary, CloseCommand)
            };
        }
        
        /// <summary>
        /// A single OK button, typed Secondary, that only closes.
        /// </summary>
        protected List<PopoverButtonConfig> GetDefaultSuccessActionButtons()
        {
            return new List<PopoverButtonConfig>
            {
                new PopoverButtonConfig("NotificationsOk".GetTranslated(), PopoverButtonActionType.Secondary, CloseCommand),
            };
        }

        /// <summary>
        /// The field is updated before notifying, so handlers that read State see the new value.
        /// Assigning the current state again notifies no one.
        /// </summary>
        void SetNewState(PopoverState newState)
        {
            var oldState = _state;
            _state = newState;

            if (oldState != newState)
            {
                OnStateChanged?.Invoke(this, (oldState, newState));
                _changeStateInteraction.Raise((oldState, newState));
            }
        }
    }
}
