/*
 * Base for one selectable cell in a pricing-package matrix. Subclasses fill Value and Measure for
 * display and keep the raw number in OriginalValue. The cell's own ClickCommand passes the cell
 * itself to the parent command given at construction, so the parent learns which cell was tapped
 * and can set IsSelected.
 */
using System.Threading.Tasks;
using MelriFen.Core.Mvvm;


namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public class
        BasePricingPackagesMatrixItemViewModel : BaseViewModel, IPricingPackagesMatrixValueItemViewModel,
            IPricingPackagesMatrixItemViewModel
    {
        private readonly AsyncCommand<IPricingPackagesMatrixValueItemViewModel> _parentsClickCommand;
        private bool _isSelected;

        public BasePricingPackagesMatrixItemViewModel(
            AsyncCommand<IPricingPackagesMatrixValueItemViewModel> parentsClickCommand)
        {
            _parentsClickCommand = parentsClickCommand;
            ClickCommand = new AsyncCommand(ClickCommandBehavior);
        }

        private async Task ClickCommandBehavior()
        {
            // Passes this cell, not its value, so the parent can read OriginalValue or change the
            // selection.
            await _parentsClickCommand?.ExecuteAsync(this);
        }

        public string Value { get; protected set; }
        public string Measure { get; protected set; }

        /// <summary>
        /// The raw integer the cell was built from, unlike the display strings Value and Measure.
        /// </summary>
        public int OriginalValue { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public AsyncCommand ClickCommand { get; }
    }
}
