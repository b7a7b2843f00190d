/*
 * Narrows the asset filter's current service list to one category and keeps the row ticks and the
 * category's button label in step with it. ServiceItems is recomputed from the owner's
 * FilteredServiceItems on every read, so it always follows the owner's current filtering. Every
 * tick change raises the two derived properties and then runs the owner's
 * ServiceFilterItemSelectedCommand, so the owner can react to the new selection.
 */
using System.Collections.Generic;
using System.Linq;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Misc
{
    /// <summary>
    /// One category row of the asset filter: the services of that category among the filter's
    /// current list, with a select-all / clear-all button. Ticks go back to the filter screen.
    /// </summary>
    public class ServiceFilterCategoryItemViewModel : MvxNotifyPropertyChanged
    {
        private readonly AssetFilterViewModel _assetFilterViewModel;

        public ServiceFilterCategoryItemViewModel(AssetFilterViewModel assetFilterViewModel, ServiceCategory serviceCategory)
        {
            _assetFilterViewModel = assetFilterViewModel;
            ServiceCategory = serviceCategory;
            SelectOrClearAllCommand = new MvxCommand(SelectOrClearAllCommandBehavior);
            ServiceItemSelectedCommand = new MvxCommand<ServiceFilterItemViewModel>(ServiceItemSelectedCommandBehavior);
        }

        public ServiceCategory ServiceCategory { get; }

        public string CategoryName => $"AssetFilterViewModel.Category.{ServiceCategory}".GetTranslated();

        /// <summary>
        /// A null list on the owner yields an empty list. IsAnyServiceSelected is then false and
        /// the label reads select all.
        /// </summary>
        public List<ServiceFilterItemViewModel> ServiceItems =>
            _assetFilterViewModel.FilteredServiceItems?.Where(x => x.ServiceCategory == ServiceCategory).ToList()
            ?? new List<ServiceFilterItemViewModel>();

        public bool IsAnyServiceSelected => ServiceItems.Any(x => x.IsChecked);

        public string SelectOrClearLabel => IsAnyServiceSelected
            ? "AssetFilterViewModel.ClearAll".GetTranslated()
            : "AssetFilterViewModel.SelectAll".GetTranslated();

        public IMvxCommand SelectOrClearAllCommand { get; }

        public IMvxCommand<ServiceFilterItemViewModel> ServiceItemSelectedCommand { get; }

        private void SelectOrClearAllCommandBehavior()
        {
            // The action is decided before any tick changes. If at least one row is ticked, all
            // rows are cleared; if none is, all are ticked. For example, 1 of 3 ticked clears all
            // three, and 0 of 3 ticked selects all three.
            var select = !IsAnyServiceSelected;
            ServiceItems.ForEach(x => x.IsChecked = select);
            OnSelectionChanged();
        }

        private void ServiceItemSelectedCommandBehavior(ServiceFilterItemViewModel item)
        {
            // The row's tick is flipped here, not by the row itself, so the label and the owner
            // are always told afterwards.
            item.IsChecked = !item.IsChecked;
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            RaisePropertyChanged(nameof(IsAnyServiceSelected));
            RaisePropertyChanged(nameof(SelectOrClearLabel));
            _assetFilterViewModel.ServiceFilterItemSelectedCommand.Execute();
        }
    }
}
