/*
 * Shows a payment link page modally and reports the outcome: CompleteCommand closes with true and
 * going back closes with false. Prepare must run first to supply the link and the result name, and
 * the finish redirect URL is read from app settings on each access.
 */
using System.Threading.Tasks;
using MelriFen.Core.Mvvm;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc.Seb;

public class SebWebViewModel : BaseViewModel<SebWebViewModel.NavParameter, bool>
{
	private string _paymentLink;

	public SebWebViewModel()
	{
		CompleteCommand = new AsyncCommand(CompleteCommandBehaviour);
	}

	public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

	public string PaymentLink
	{
		get => _paymentLink;
		private set
		{
			_paymentLink = value;
			RaisePropertyChanged();
		}
	}

	public string CardProcessFinishRedirectUrl => AppSettingsViewModel.Instance.MelriFenSebAppRedirectUrl;
	public IMvxCommand CompleteCommand { get; }

	public override void Prepare(NavParameter parameter)
	{
		NameForNavResult = parameter.NameForNavResult;
		PaymentLink = parameter.PaymentLink;
	}

	private async Task CompleteCommandBehaviour()
	{
		await CloseWithResult(true);
	}

	protected override Task BackCommandBehaviour()
	{
		return CloseWithResult(false);
	}

	public class NavParameter : BaseNavParameter
	{
		public NavParameter(string paymentLink, string nameForNavResult) : base(nameForNavResult)
		{
			PaymentLink = paymentLink;
		}

		public string PaymentLink { get; }
	}
}
