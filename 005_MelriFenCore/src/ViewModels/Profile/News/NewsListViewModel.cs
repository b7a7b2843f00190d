/*
 * Loads news summaries one page at a time and keeps them in two shapes: a list of sections that
 * start whenever the month changes, and a flat list. Both lists hold the same item instances.
 * Initialize starts the first load in the background without waiting for it. Later loads call
 * LoadNextPage, which stops once the server's total is reached or while a load is running. When an
 * item is opened, its details are fetched, it is marked read, and a listener for the navigation
 * result is registered before moving on. A true result then closes this screen as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.Profile.News
{
    public class NewsListViewModel : BaseViewModel
    {
        private const int PageSize = 8;

        private readonly INewsService _newsService;

        private bool _isLoading;
        private bool _isEmpty;
        /// <summary>
        /// Starts at int.MaxValue so the first load is never blocked. After each successful
        /// response it takes the server's TotalRecords.
        /// </summary>
        private int _totalNumber = int.MaxValue;
        /// <summary>
        /// Month of the last summary added. The value -1 means no section exists yet, so the first
        /// summary always opens one.
        /// </summary>
        private int _lastMonthIndex = -1;

        public NewsListViewModel(INewsService newsService)
        {
            _newsService = newsService;

            OpenNewsCommand = new MvxCommand<NewsItemViewModel>(arg => OpenNewsCommandBehaviour(arg));

            MyData = new List<MvxObservableCollection<NewsItemViewModel>>();
            MyDataFlat = new MvxObservableCollection<NewsItemViewModel>();

            IsEmpty = true;
        }
        
        public IMvxCommand<NewsItemViewModel> OpenNewsCommand { get; private set; }

        public List<MvxObservableCollection<NewsItemViewModel>> MyData { get; set; }
        
        public MvxObservableCollection<NewsItemViewModel> MyDataFlat { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        
        public bool IsEmpty
        {
            get => _isEmpty;
            private set => this.SetProperty(ref _isEmpty, value);
        }
        
        public override Task Initialize()
        {
            // The task is discarded on purpose, so Initialize returns before the first page
            // arrives.
            var _ = Task.Run(async () =>
            {
                await LoadNextPage();
            });
            return base.Initialize();
        }

        public async Task LoadNextPage()
        {
            var fetched = MyDataFlat.Count;
            // The flat list's count is how many items have been fetched so far. It is compared
            // with the total, and it is also used as the starting point of the next request.
            if (fetched >= _totalNumber || IsLoading)
                return;
            
            IsLoading = true;
            
            // On this path and the failed-response path IsLoading is reset before the method
            // returns.
            if (!NetworkService.IsNetworkAvailable)
            {
                IsLoading = false;
                IsEmpty = MyDataFlat.Count == 0;
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }
            
            // The second argument is capped at what remains. For example, with a total of 20 and
            // 16 already fetched it asks for min(8, 4) = 4. On the first call it asks for 8.
            var response = await _newsService.GetAllSummaries(fetched, Math.Min(PageSize, _totalNumber - fetched));
            
            if (!response.Success)
            {
                IsLoading = false;
                IsEmpty = MyDataFlat.Count == 0;
                await CommonService.NotificationService.ErrorAsync(response);
                return;
            }

            // A missing result or a missing list is treated as an empty page, so the loop below
            // has nothing to add.
            var summaries = response.Result?.News != null ? response.Result : new NewsSummariesDto
            {
                News = new List<NewsSummaryDto>()
            };

            foreach (var summary in summaries.News)
            {
                var index = summary.CreatedAt.Month;
                // A new section starts only when a summary's month differs from the one before it.
                // So summaries from March, March and February give two sections.
                if (_lastMonthIndex != index)
                {
                    _lastMonthIndex = index;
                    MyData.Add(new MvxObservableCollection<NewsItemViewModel>());
                }

                // The second argument is true only while the first section is being filled. The
                // third is true only for the first item in its section.
                var newsItem = new NewsItemViewModel(summary,
                    MyData.Count == 1,
                    MyData[MyData.Count - 1].Count == 0);
                MyData[MyData.Count - 1].Add(newsItem);
                MyDataFlat.Add(newsItem);
            }

            _totalNumber = summaries.TotalRecords;
            
            IsLoading = false;
            IsEmpty = MyDataFlat.Count == 0;
            await this.RaisePropertyChanged(() => MyData);
            // The flat-list notification is sent on the main thread, because this method can run
            // on the background task started by Initialize.
            await MainThread.InvokeOnMainThreadAsync(async () => await this.RaisePropertyChanged(() => MyDataFlat));
        }
        
        private async Task OpenNewsCommandBehaviour(NewsItemViewModel item)
        {
            if (item?.Id != null)
            {
                // The second argument is true only for unread items. The item is marked read
                // locally only after the details come back successfully.
                var response = await _newsService.FetchNewsDetails(item.Id, !item.IsRead);
                if (response.Success && response.Result != null)
                {
                    if (!item.IsRead)
                    {
                        item.IsRead = true;
                    }
                
                
                    // The listener is registered before navigating so that it is in place when the
                    // detail screen sends its result back. The token replaces any token stored
                    // earlier.
                    this.NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg =>
                    {
                        await OnNewsNavigationResultMessage(msg);
                    });
                    
                    await Navigation.Navigate<NewsViewModel, NewsViewModel.NavParameter>( 
                        new NewsViewModel.NavParameter(response.Result ?? new NewsItemDto(), this.ClassName));
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
        }
        
        
        private async Task OnNewsNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            // The base check uses NameFor to ignore result messages meant for other screens.
            if (!base.OnNavigationResultMessage(navigationResultMessage.NameFor))
                return;

            // A null message or a null parameter counts as false, which leaves this screen open.
            if (navigationResultMessage?.Parameter ?? false)
            {
                //Back from deeper
                if (App.RuntimePlatform == RuntimePlatform.Android)
                    await Task.Delay(100);

                await BackCommandBehaviour();
            }
        }
    }
}
