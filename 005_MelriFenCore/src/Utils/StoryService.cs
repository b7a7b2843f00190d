/*
 * Loads story pages from the user information service, turns them into navigation parameters and
 * opens the stories screen, logging failures instead of throwing them. Stories are fetched either
 * by numeric id or by StoryType. Only the StoryType path uses a cache of load tasks, which
 * preloading fills and later Show calls await, and a language change restarts every cached load.
 * ShowIfNotSeen adds a persisted seen flag and an optional first-trip check. With awaitClose, the
 * returned task completes only when a navigation result message addressed to this class arrives
 * through the subscription made just before navigating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Business.Intercom;
using MelriFen.Core.Services.Business.ReservationHistory;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Utils
{
    public class StoryService : IStoryService
    {
        private readonly ICommonService _commonService;
        private readonly IEventTracker _eventTracker;
        private readonly IUserInformationService _userInformationService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IReservationHistoryService _reservationHistoryService;

        /// <summary>
        /// Holds running or finished load tasks for each StoryType. Entries are only added or
        /// replaced, never removed, so a load that returned null or failed stays cached until a
        /// language change replaces it.
        /// </summary>
        private readonly Dictionary<StoryType, Task<StoriesViewModel.NavParam>> _preloadedStories;
        /// <summary>
        /// Holds one subscription token at a time. Each Show call that navigates overwrites it, and
        /// the handler disposes whichever token is stored when a matching message arrives.
        /// </summary>
        private MvxSubscriptionToken _navigationResultMessageToken;

        public StoryService(
            ICommonService commonService,
            IUserInformationService userInformationService,
            IMvxNavigationService navigationService,
            IEventTracker eventTracker,
            IReservationHistoryService reservationHistoryService,
            IMvxMessenger mvxMessenger)
        {
            _commonService = commonService;
            _eventTracker = eventTracker;
            _userInformationService = userInformationService;
            _navigationService = navigationService;
            _reservationHistoryService = reservationHistoryService;

            _preloadedStories = new Dictionary<StoryType, Task<StoriesViewModel.NavParam>>();

            // The strong reference keeps this handler registered even though the returned token is
            // not stored. The handler runs on a thread-pool thread.
            mvxMessenger.SubscribeOnThreadPoolThread<LanguageChangedMessage>(OnLanguageChangedMessage, MvxReference.Strong);
        }

        public async Task Show(StoryCaller caller, int? id)
        {
            try
            {
                // A null id is logged and ignored. This overload never uses the preload cache and
                // cannot wait for the screen to close.
                if (!id.HasValue)
                {
                    Logger.Error($"Trying to show story with id null");
                    return;
                }

                var navParam = await GetStoryPages(id.Value);

                if (navParam == null)
                    return;

                await _navigationService.Navigate<StoriesViewModel, StoriesViewModel.NavParam>(navParam);

                _eventTracker.StoryOpened(caller, navParam);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public async Task<VoidResult> Show(StoryCaller caller, StoryType storyType)
        {
            return await Show(caller, storyType, false);
        }

        public async Task<VoidResult> Show(StoryCaller caller, StoryType storyType, bool awaitClose)
        {
            try
            {
                // RunContinuationsAsynchronously stops the caller's continuation from running
                // inline inside the messenger callback that completes this source.
                var navChanged = new TaskCompletionSource<VoidResult>(TaskCreationOptions.RunContinuationsAsynchronously);

                StoriesViewModel.NavParam navParam;
                // A cached preload is awaited instead of being requested again. If that cached
                // task faulted, its exception is raised here and logged by the catch below.
                if (_preloadedStories.TryGetValue(storyType, out var loadedStories))
                {
                    navParam = await loadedStories;
                }
                else
                {
                    navParam = await GetStoryPages(storyType);
                }

                // Null means the request failed or returned no pages, so nothing opens and no
                // event is tracked.
                if (navParam == null)
                    return default;

                // The subscription is made before navigating, so a result message published while
                // the screen opens is not missed.
                _navigationResultMessageToken = _commonService.Messenger.Subscribe<NavigationResultMessage<bool>>(
                    message => OnStoriesNavigationResultMessage(message, navChanged));

                await _navigationService.Navigate<StoriesViewModel, StoriesViewModel.NavParam>(navParam);

                _eventTracker.StoryOpened(caller, navParam);

                // With awaitClose the call finishes only after a matching navigation result
                // arrives. Without it, the call returns once the screen has been opened.
                if (awaitClose)
                    return await navChanged.Task;
                return default;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return default;
            }
        }

        public Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType)
        {
            return ShowIfNotSeen(caller, storyType, false);
        }

        public async Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType, bool onlyIfFirstTrip)
        {
            return await ShowIfNotSeen(caller, storyType, onlyIfFirstTrip, false);
        }

        /// <summary>
        /// Skipped when already marked seen; marked seen once opened. With onlyIfFirstTrip, a user
        /// with any past reservation is marked seen without seeing the story. A failed history
        /// request skips without marking.
        /// </summary>
        public async Task<VoidResult> ShowIfNotSeen(StoryCaller caller, StoryType storyType, bool onlyIfFirstTrip, bool awaitClose)
        {
            try
            {
                var navChanged = new TaskCompletionSource<VoidResult>(TaskCreationOptions.RunContinuationsAsynchronously);

                // This is checked before anything else, so a story already marked seen costs no
                // network request.
                if (PreferencesHelper.GetIsStorySeen(storyType))
                    return default;

                if (onlyIfFirstTrip)
                {
                    // Only TotalNumber from this response is used.
                    var response = await _reservationHistoryService.GetHistoricalData(0, 1);

                    if (!response.Success)
                        return default;

                    // For example, a user with 3 past reservations gets TotalNumber 3, so the
                    // story is marked seen and never shown. With 0, loading goes on.
                    if (response.Result.TotalNumber != 0)
                    {
                        PreferencesHelper.SetStorySeen(storyType);
                        return default;
                    }
                }

                StoriesViewModel.NavParam navParam;
                if (_preloadedStories.TryGetValue(storyType, out var loadedStories))
                {
                    navParam = await loadedStories;
                }
                else
                {
                    navParam = await GetStoryPages(storyType);
                }

                if (navParam == null)
                    return default;

                _navigationResultMessageToken = _commonService.Messenger.Subscribe<NavigationResultMessage<bool>>(
                    message => OnStoriesNavigationResultMessage(message, navChanged));

                await _navigationService.Navigate<StoriesViewModel, StoriesViewModel.NavParam>(navParam);
                // The story is marked seen only after navigation returns. A null navParam or an
                // exception from Navigate leaves it unmarked, so a later call tries again.
                PreferencesHelper.SetStorySeen(storyType);

                _eventTracker.StoryOpened(caller, navParam);
                if (awaitClose)
                    return await navChanged.Task;
                return default;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return default;
            }
        }

        public void PreloadStoryPages(StoryType storyType)
        {
            if (_preloadedStories.ContainsKey(storyType))
                return;

            // Calling the async method starts the request at once, and the stored task is what
            // later Show calls await. The Task.Run wrapper only awaits that task.
            var task = GetStoryPages(storyType);
            _preloadedStories.Add(storyType, task);
            Task.Run(async () => await task);
        }

        public void PreloadStoryPagesIfNotSeen(StoryType storyType)
        {
            // A story already marked seen is not preloaded, and a later Show for it loads it on
            // demand.
            if (PreferencesHelper.GetIsStorySeen(storyType))
                return;

            if (_preloadedStories.ContainsKey(storyType))
                return;

            var task = GetStoryPages(storyType);
            _preloadedStories.Add(storyType, task);
            Task.Run(async () => await task);
        }

        private async Task<StoriesViewModel.NavParam> GetStoryPages(int id)
        {
            var response = await _userInformationService.GetStoryPages(id);
            var navParam = BuildStoryPages(response);

            // Only the numeric id is set on the result here. The type-based overload below sets
            // StoryType instead.
            if (navParam != null)
                navParam.Id = id;

            return navParam;
        }

        private async Task<StoriesViewModel.NavParam> GetStoryPages(StoryType type)
        {
            var response =  await _userInformationService.GetStoryPages(type);
            var navParam = BuildStoryPages(response);

            if (navParam != null)
                navParam.StoryType = type;

            return navParam;
        }

        private StoriesViewModel.NavParam BuildStoryPages(Api.Models.ApiResponse<List<Api.Dto.StoryPageDto>> storyPagesResponse)
        {
            // A null response makes this comparison null rather than false, so logging is skipped
            // and the Result check below returns null.
            if (storyPagesResponse?.Success == false)
            {
                Logger.Error($"Story pages error. Message: {storyPagesResponse.Message} MessageKey: {storyPagesResponse.MessageKey}");
                return null;
            }

            // An empty page list is handled like a failure: it returns null, so callers open
            // nothing.
            if (storyPagesResponse?.Result == null || storyPagesResponse.Result.Count <= 0)
                return null;

            var pages = new List<StoryPageViewModel>();
            foreach (var item in storyPagesResponse.Result)
            {
                pages.Add(new StoryPageViewModel(item.Title, item.Description, item.ImageUrl));
            }

            // The class name is passed as the first argument, and OnStoriesNavigationResultMessage
            // compares NameFor against that same name. The story name comes from the first page
            // only, so for pages [A, B] it is A's StoryName.
            return new StoriesViewModel.NavParam(
                GetType().Name,
                storyPagesResponse.Result[0].StoryName,
                pages);
        }


        private void OnLanguageChangedMessage(LanguageChangedMessage obj)
        {
            ReloadPreloadedStories();
        }

        private void ReloadPreloadedStories()
        {
            // The keys are copied first because replacing values through the indexer while
            // enumerating Keys would invalidate the enumerator. The loop bound still equals the
            // key count, since no key is added or removed.
            var keys = _preloadedStories.Keys.ToList();
            for (int i = 0; i < _preloadedStories.Count; i++)
            {
                var storyType = keys[i];
                var task = GetStoryPages(storyType);
                _preloadedStories[storyType] = task;
                Task.Run(async () => await task);
            }
        }

        private void OnStoriesNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage, TaskCompletionSource<VoidResult> tcs)
        {
            // Messages meant for other screens are ignored and leave the subscription in place.
            if (navigationResultMessage.NameFor != GetType().Name)
                return;

            _navigationResultMessageToken?.Dispose();

            // TrySetResult does not throw if the source has already been completed.
            tcs.TrySetResult(default);
        }
    }
}
