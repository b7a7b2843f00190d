using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Profile.Discounts;

/// <summary>
/// Represents a view model for adding a discount.
/// </summary>
public class AddDiscountViewModel : BaseViewModel<BaseNavParameter, bool>
{
    private readonly IDiscountApi _discountApi;
    private string _discountCode;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddDiscountViewModel"/> class.
    /// </summary>
    /// <param name="discountApi">The discount API.</param>
    public AddDiscountViewModel(IDiscountApi discountApi)
    {
        _discountApi = discountApi;

        AddDiscountCommand = new AsyncCommand(AddDiscountCommandBehavior);
    }

    /// <inheritdoc/>
    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    /// <summary>
    /// Gets or sets the discount code.
    /// </summary>
    public string DiscountCode
    {
        get => _discountCode;
        set => SetProperty(ref _discountCode, value);
    }

    /// <summary>
    /// Gets or sets the command for adding a discount.
    /// </summary>
    public AsyncCommand AddDiscountCommand { get; set; }

    /// <summary>
    /// Prepares the view model with the specified parameter.
    /// </summary>
    /// <param name="parameter">The parameter to prepare the view model with.</param>
    public override void Prepare(BaseNavParameter parameter)
    {
        // NameForNavResult is copied so the result reaches the caller that asked for it.
        NameForNavResult = parameter.NameForNavResult;
    }

    /// <summary>
    /// Defines the behavior for the Add Discount command.
    /// </summary>
    private async Task AddDiscountCommandBehavior()
    {
        // A null or empty code sends no request; whitespace is still sent.
        if (string.IsNullOrEmpty(DiscountCode))
        {
            return;
        }

        // ConfigureAwait(false) means the following lines may run off the UI thread, including
        // setting the bound DiscountCode.
        var response = await _discountApi.AddCouponCode(DiscountCode).ConfigureAwait(false);

        // The field is cleared whether or not the request succeeded, so after an error the user
        // has to type the code again.
        DiscountCode = string.Empty;

        if (response.Success)
        {
            // The result true tells the caller that a code was added; going back returns false.
            await CloseWithResult(true);
        }
        else
        {
            await CommonService.NotificationService.ErrorAsync(response);
        }
    }

    /// <summary>
    /// Defines the behaviour when user navigates back.
    /// </summary>
    protected override async Task BackCommandBehaviour()
    {
        await CloseWithResult(false);
    }
}
