using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.Loyalty;

/// <summary>
/// Represents a view model for a loyalty tier item.
/// </summary>
public class LoyaltyTierItemViewModel : MvxViewModel
{
    private LoyaltyProgramLevelDto _loyaltyLevel;
    private DateTime _activeUntil;
    private bool _isLast;
    private bool _isActive;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoyaltyTierItemViewModel"/> class.
    /// </summary>
    /// <param name="loyaltyLevel">The loyalty level.</param>
    /// <param name="isActive">Indicates whether the loyalty tier is active.</param>
    /// <param name="activeUntil">The date until the loyalty tier is active.</param>
    /// <param name="isLast">Indicates whether the loyalty tier is the last one.</param>
    public LoyaltyTierItemViewModel(LoyaltyProgramLevelDto loyaltyLevel, bool isActive, DateTime activeUntil, bool isLast = false)
    {
        // Every value is fixed at construction and nothing raises a change notification, so a
        // change of tier or state needs a new item.
        _loyaltyLevel = loyaltyLevel;
        _activeUntil = activeUntil;
        _isActive = isActive;
        // IsLast is optional, so callers must set it on the final tier themselves.
        _isLast = isLast;
    }

    /// <summary>
    /// Gets the title of the loyalty tier.
    /// </summary>
    public string Title => _loyaltyLevel.Title;

    /// <summary>
    /// Gets the description of the loyalty tier.
    /// </summary>
    public string Description => _loyaltyLevel.Description;

    /// <summary>
    /// Gets the discount percentage of the loyalty tier.
    /// </summary>
    public string Discount => $"{_loyaltyLevel.DiscountPercentage}%";

    /// <summary>
    /// Gets the label indicating when the loyalty tier is active until.
    /// </summary>
    public string ActiveUntilLabel => IsActive ? string.Format("LoyaltyTierItemViewModel.ActiveUntil".GetTranslated(), _activeUntil.MakeShortFormat()) : string.Empty;

    /// <summary>
    /// Gets a value indicating whether the loyalty tier is active.
    /// </summary>
    public bool IsActive => _isActive;

    /// <summary>
    /// Gets a value indicating whether the loyalty tier is the last one.
    /// </summary>
    public bool IsLast => _isLast;
}
