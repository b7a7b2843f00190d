/*
 * Turns profile updates from the messenger into one user-error message. A translated error text is
 * derived from the debt and block flags, then the click actions are asked in list order, and the
 * text is published with the first navigation action returned. Initialize must run before any
 * update is received.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business.UserError
{
    public class UserErrorService : IUserErrorService
    {
        private readonly IMvxMessenger _messenger;
        private readonly List<IUserErrorClickAction> _actions;
        private string _lastErrorText;

        public UserErrorService(IMvxMessenger messenger, List<IUserErrorClickAction> actions)
        {
            _messenger = messenger;
            _actions = actions;
        }

        public void Initialize()
        {
            // A strong reference keeps the handler alive with the messenger even if nothing else
            // holds the service.
            _messenger.Subscribe<ProfileDataUpdatedMessage>(OnProfileDataUpdated, MvxReference.Strong);
        }
        
        private void OnProfileDataUpdated(ProfileDataUpdatedMessage message)
        {
            // A null profile clears the error. _lastErrorText starts as null, so the first null
            // update always publishes an empty message.
            if (message.Parameter != null)
                HandleProfile(message.Parameter);
            else if (_lastErrorText != string.Empty)
            {
                _messenger.Publish(new UserErrorMessage(this, string.Empty));
                _lastErrorText = string.Empty;
            }
        }
        
        private async Task HandleProfile(ProfileDataDto profile)
        {
            var errorText = string.Empty;

            if (profile.IsInDebt)
            {
                errorText = profile.IsCompany
                    ? "UserNotificationsDebtCompany".GetTranslated()
                    : "UserNotificationsDebtUser".GetTranslated();
            }
            else if (profile.UserBlocked)
                errorText = "UserNotificationsUserBlocked".GetTranslated();
            else if (profile.CompanyBlocked)
                errorText = "UserNotificationsCompanyBlocked".GetTranslated();

            // Example: two successive updates for an in-debt company give the same text, so the
            // second update is dropped before any action runs.
            if (errorText == _lastErrorText)
                return;

            _lastErrorText = errorText;
            
            if (string.IsNullOrEmpty(errorText))
            {
                _messenger.Publish(new UserErrorMessage(this, string.Empty));
                return;
            }

            foreach (var action in _actions)
            {
                var navAction = await action.CreateAction(profile);
                // If no action returns a delegate, nothing is published, but _lastErrorText
                // already holds the text, so the same state is not retried.
                if (navAction != null)
                {
                    _messenger.Publish(new UserErrorMessage(this, errorText, navAction));
                    return;
                }
            }
        }
    }
}
