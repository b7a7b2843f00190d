/*
 * Drives a company picker: setting SuggestionSearchText cancels any pending lookup, and input of
 * six or more characters starts a search that waits half a second, queries the search API and
 * publishes the results as Suggestions. A shared CancellationTokenSource links these steps, so a
 * newer input aborts the older search's delay or discards its response. Picking a suggestion
 * closes the screen with that company as the navigation result. Prepare can seed the search text,
 * which starts a lookup through the same setter.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Notification;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Profile.WorkProfile
{
    public class WorkProfileCompanySuggestionsViewModel : BaseViewModel<WorkProfileCompanySuggestionsViewModel.NavParameter, CompanySearchDto>
    {
        private readonly ISearchApi m_searchApi;
        private readonly INotificationService m_notificationService;

        private List<CompanySearchDto> m_place;
        /// <summary>
        /// Replaced after each cancellation, so it always belongs to the latest search, while older
        /// searches hold their own cancelled token.
        /// </summary>
        private CancellationTokenSource m_cts;
        private string m_searchText;
        private MvxCommand<CompanySearchDto> m_select;
        private MvxCommand m_clearSuggestions;
        private MvxAsyncCommand<string> m_autoComplete;
        public WorkProfileCompanySuggestionsViewModel(ISearchApi searchApi, INotificationService notificationService)
        {
            m_searchApi = searchApi;
            m_notificationService = notificationService;
            
            m_cts = new CancellationTokenSource();

            SelectCompanyCodeCommand = new MvxCommand<CompanySearchDto>(SelectCompanyCodeCommandBehavior);
            GetSuggestionsCommand = new MvxAsyncCommand<string>(SearchPlacesCommandBehavior);
            ClearSuggestionsCommand = new MvxCommand(ClearSuggestionsCommandBehavior);
        }


        public MvxCommand<CompanySearchDto> SelectCompanyCodeCommand
        {
            get => m_select;
            set => m_select = value;
        }

        public MvxCommand ClearSuggestionsCommand { get => m_clearSuggestions; set => m_clearSuggestions = value; }

        public MvxAsyncCommand<string> GetSuggestionsCommand { get => m_autoComplete; set => m_autoComplete = value; }

        public string SuggestionSearchText
        {
            get => m_searchText;
            set
            {
                m_searchText = value;
                // Not awaited, so the setter returns at once and the search runs in the
                // background, updating Suggestions when it ends.
                SearchPlacesAsync(value);
                RaisePropertyChanged(() => SuggestionSearchText);
            }
        }

        public List<CompanySearchDto> Suggestions
        {
            get => m_place;
            set
            {
                m_place = value;
                RaisePropertyChanged(() => Suggestions);
            }
        }

        private async Task SearchPlacesAsync(string text)
        {
            // Cancel previous search
            if (!m_cts.IsCancellationRequested)
            {
                // The fresh source gives the new search a live token; reusing the cancelled one
                // would make the next delay end cancelled at once.
                m_cts.Cancel();
                m_cts = new CancellationTokenSource();
            }
            if(string.IsNullOrEmpty(text))
            {
                ClearSuggestions();
                return;
            }
            // Five characters or fewer leave the current suggestions in place, although the
            // pending search was already cancelled above.
            if (text.Length < 6) // Do not start searching if text is not long enough
                return;

            await SearchPlacesCommandBehavior(text);
        }

        private async Task SearchPlacesCommandBehavior(string arg)
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await m_notificationService.InfoAsync(Texts.NoInternetConnection.GetTranslated());
                return;
            }
            
            // Captured before the awaits so the check after the API call still refers to this
            // search even if m_cts has since been replaced.
            var token = m_cts.Token;
            try
            {
                ClearSuggestions();
                // Debounce: new input within these 500 ms cancels this token, and the delay throws
                // OperationCanceledException, which is caught below.
                await Task.Delay(500, m_cts.Token);

                if (m_cts.IsCancellationRequested) return;

                var response = await m_searchApi.GetCompanies(arg);
                token.ThrowIfCancellationRequested();
                if(response.Success)
                {
                    Suggestions = response.Result;
                }

                // The list was cleared above, so it is empty here when the call failed or found
                // nothing; typing "ABCDEF" with no match then offers one entry whose CompanyCode
                // is "ABCDEF".
                if(Suggestions.Count == 0)
                {
                    Suggestions = new List<CompanySearchDto> { new CompanySearchDto{CompanyCode = arg } };
                }

                if (Suggestions != null && Suggestions.Any())
                {
                    // Marks the final row of the published list through IsLast.
                    Suggestions.Last().IsLast = true;
                }
            }
            catch (OperationCanceledException)
            {
                // A superseded search ends here without changing Suggestions, leaving them to the
                // newer search.
                Console.WriteLine("WorkProfileCancelAutocomplete");
            }
        }
        /// <summary>
        /// async void adapts the awaited close to the Action delegate that MvxCommand takes.
        /// </summary>
        private async void SelectCompanyCodeCommandBehavior(CompanySearchDto output)
        {
            await SelPlaceCmdBehavior(output);
        }
        private async Task SelPlaceCmdBehavior(CompanySearchDto output)
        {
            // A null selection does nothing and the screen stays open.
            if (output != null)
                await CloseWithResult(output);
        }

        public void ClearSuggestionsCommandBehavior()
        {
            Suggestions = new List<CompanySearchDto>();
            // Assigning through the property runs its setter, so this text goes through the same
            // search path as typed input.
            SuggestionSearchText = Texts.WPEstablishmentName.GetTranslated();
        }

        public void ClearSuggestions()
        {
            Suggestions = new List<CompanySearchDto>();
        }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            // Empty text leaves the search field unset and starts no lookup.
            if (!string.IsNullOrEmpty(parameter.SuggestionSearchText))
            {
                SuggestionSearchText = parameter.SuggestionSearchText;
            }
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

        /// <summary>
        /// Carries the initial search text, plus the result name passed to the base parameter.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            private string m_searchText;
            public NavParameter(string suggestionSearchText, string nameForNavResult) : base(nameForNavResult)
            {
                SuggestionSearchText = suggestionSearchText;
            }
            public string SuggestionSearchText { get => m_searchText; set => m_searchText = value; }
        }
    }
}
