/*
 * A pick-one screen that gets its rows and texts through a NavParameter, filters the rows as the
 * search text changes, and closes with the chosen row's Value as its navigation result. Prepare
 * must run before Initialize, because Initialize calls the load function that Prepare stores. The
 * full loaded list stays in _initialItems, and Items is rebuilt from it on every change of the
 * search text, so filtering drops no rows for good. Going back, or loading no rows at all, closes
 * the screen with a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MvvmCross.Commands;


namespace MelriFen.Core.ViewModels.Misc.ItemSelect
{
    public class ItemSelectViewModel : BaseViewModel<ItemSelectViewModel.NavParameter, object>
    {
        private string _searchText;
        private bool _isSearchClearButtonVisible;
        private bool _isLoading = true;

        /// <summary>
        /// The unfiltered rows from the load function; FilterItems always starts from this list.
        /// </summary>
        private List<ItemCellViewModel> _initialItems;

        private Func<Task<List<ItemCellViewModel>>> _loadItemsFunction;

        public ItemSelectViewModel()
        {
            Items = new SmartObservableCollection<ItemCellViewModel>();

            ClearSearchCommand = new AsyncCommand(ClearSearchCommandBehavior);
            ItemSelectedCommand = new AsyncCommand<ItemCellViewModel>(ItemSelectedCommandBehavior);
        }

        /// <summary>
        /// When a title is given, the pop-over is wrapped in a navigation controller; without one
        /// it is a bare pop-over modal.
        /// </summary>
        public override IOSPresenterType IOSPresenterType =>
            !string.IsNullOrEmpty(Title)
                ? IOSPresenterType.PopOverModalWrappedInNavController
                : IOSPresenterType.PopOverModal;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public string Info { get; private set; }

        public string Title { get; private set; }

        public string SearchPlaceholder { get; private set; }

        public ItemSelectItemType ItemType { get; private set; }

        public SmartObservableCollection<ItemCellViewModel> Items { get; }

        public string SearchText
        {
            get => _searchText;
            private set
            {
                // Each assignment also updates the clear-button visibility and refilters Items,
                // even when the new text equals the old one.
                SetProperty(ref _searchText, value);

                IsSearchClearButtonVisible = !string.IsNullOrEmpty(_searchText);

                FilterItems();
            }
        }

        public bool IsSearchClearButtonVisible
        {
            get => _isSearchClearButtonVisible;
            private set => SetProperty(ref _isSearchClearButtonVisible, value);
        }

        public IMvxCommand ClearSearchCommand { get; }

        public IMvxCommand<ItemCellViewModel> ItemSelectedCommand { get; }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;

            Info = parameter.Info;
            Title = parameter.Title;
            SearchPlaceholder = parameter.SearchPlaceholder;
            ItemType = parameter.ItemType;
            _loadItemsFunction = parameter.LoadItemsFunction;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // The caller-supplied function gives every row the screen can show; filters later work
            // on this same list.
            _initialItems = await _loadItemsFunction();

            Items.ResetWithRange(_initialItems);

            IsLoading = false;

            // An empty result shows an unknown-error notice and closes the screen at once with a
            // null result.
            if (Items.Count == 0)
            {
                Logger.Info("No items to show");
                await CommonService.NotificationService.UnknownErrorAsync();
                await CloseWithResult(null);
            }
        }

        /// <summary>
        /// Backing out returns null to the caller, just as an empty list does.
        /// </summary>
        protected override Task BackCommandBehaviour()
        {
            return CloseWithResult(null);
        }

        private Task ClearSearchCommandBehavior()
        {
            // Going through the setter clears the search and restores the full list in one step.
            SearchText = string.Empty;

            return Task.CompletedTask;
        }

        private Task ItemSelectedCommandBehavior(ItemCellViewModel selectedItemCellViewModel)
        {
            // The caller receives the row's Value, not the row itself; a null row gives a null
            // result.
            return CloseWithResult(selectedItemCellViewModel?.Value);
        }

        private void FilterItems()
        {
            // An empty search shows every loaded row again; the IsLast flags left by the previous
            // filter are not changed here.
            if (string.IsNullOrEmpty(SearchText))
            {
                Items.ResetWithRange(_initialItems);
                return;
            }

            // Matching ignores case and looks for the search text inside any search term: a search
            // of "AL" matches a row with the term "Alpha", because "alpha" contains "al". The
            // Select clears IsLast on the very row objects held in _initialItems.
            var filteredItems =
                _initialItems
                    .Where(t => t.SearchTerms.Any(x => x.ToLower().Contains(SearchText.ToLower())))
                    .Select(y => { y.IsLast = false; return y; })
                    .ToList();

            // Only the final matching row is marked as last, so list styling that depends on
            // IsLast fits the filtered list.
            var last = filteredItems.LastOrDefault();
            if (last != null)
            {
                last.IsLast = true;
            }

            Items.ResetWithRange(filteredItems);
        }

        /// <summary>
        /// Carries everything Prepare copies into the screen; nameForNavResult goes to the base
        /// parameter.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            public NavParameter(
                ItemSelectItemType
                    itemType,
                Func<Task
                    <List<ItemCellViewModel>
                    >> loadItemsFunction,
                string
                    title,
                string
                    searchPlaceholder,
                string
                    info,
                string
                    nameForNavResult) : base(nameForNavResult)
            {
                Info = info;
                Title = title;
                SearchPlaceholder = searchPlaceholder;
                ItemType = itemType;
                LoadItemsFunction = loadItemsFunction;
            }

            public string Info { get; }
            public string Title { get; }
            public string SearchPlaceholder { get; }
            public ItemSelectItemType ItemType { get; }
            public Func<Task<List<ItemCellViewModel>>> LoadItemsFunction { get; }
        }
    }
}
