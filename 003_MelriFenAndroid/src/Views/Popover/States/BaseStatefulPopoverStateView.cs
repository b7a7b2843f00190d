/*
 * A vertical LinearLayout base for popover state views that inflates a layout resource into itself
 * each time it is attached to a window, and calls Dispose when it is detached. Subclasses override
 * Initialize and call the base version first, so the inflated children exist before they look up
 * views. They use GetActionButton to build styled buttons that they append below that content.
 * Button sizes are dp constants converted to pixels once in the constructor, and PlayAnimations
 * and StopAnimations are empty for subclasses to override.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;

namespace MelriFen.Android.Views.Popover.States;

public class BaseStatefulPopoverStateView : LinearLayout
{
    /// <summary>
    /// Dp sizes for the action buttons; the constructor converts each one into the matching Px
    /// field through DensityHelper, so GetActionButton never converts per call.
    /// </summary>
    private const int ButtonHeightDp = 44;
    private const int ButtonTopMarginDp = 8;
    private const int FirstButtonTopMarginDp = 32;
    private const int ButtonHorizontalMarginDp = 24;
    private const int LastButtonBottomMarginDp = 24;
    private readonly int _contentResourceId;
    private readonly int _buttonHeightPx;
    private readonly int _buttonTopMarginPx;
    private readonly int _firstButtonTopMarginPx;
    private readonly int _buttonHorizontalMarginPx;
    private readonly int _lastButtonBottomMarginPx;

    public BaseStatefulPopoverStateView(Context context, int contentResourceId)
        : base(context)
    {
        _contentResourceId = contentResourceId;
        _buttonHeightPx = DensityHelper.DpToPx(ButtonHeightDp, context);
        _buttonTopMarginPx = DensityHelper.DpToPx(ButtonTopMarginDp, context);
        _firstButtonTopMarginPx = DensityHelper.DpToPx(FirstButtonTopMarginDp, context);
        _buttonHorizontalMarginPx = DensityHelper.DpToPx(ButtonHorizontalMarginDp, context);
        _lastButtonBottomMarginPx = DensityHelper.DpToPx(LastButtonBottomMarginDp, context);
    }

    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        Initialize();
    }

    protected override void OnDetachedFromWindow()
    {
        base.OnDetachedFromWindow();

        Dispose();
    }

    protected virtual void Initialize()
    {
        Initialize(Context, _contentResourceId);
    }

    /// <summary>
    /// Primary actions get the MainButton style and every other action type gets SecondaryButton.
    /// The first button gets a 32 dp top gap instead of 8 dp, and only the last gets a 24 dp bottom
    /// margin, so a single button gets both.
    /// </summary>
    protected Controls.MainButton GetActionButton(PopoverButtonActionType actionType, bool isFirst, bool isLast)
    {
        int styleResId = actionType == PopoverButtonActionType.Primary
            ? Resource.Style.MainButton
            : Resource.Style.SecondaryButton;

        int topMargin = isFirst ? _firstButtonTopMarginPx : _buttonTopMarginPx;

        int bottomMargin = isLast ? _lastButtonBottomMarginPx : 0;

        var layoutParams = new LayoutParams(LayoutParams.MatchParent, _buttonHeightPx);
        layoutParams.SetMargins(_buttonHorizontalMarginPx, topMargin, _buttonHorizontalMarginPx, bottomMargin);

        // The style resource becomes the button's theme through a ContextThemeWrapper around the
        // view's context.
        return new Controls.MainButton(new ContextThemeWrapper(Context, styleResId))
        {
            LayoutParameters = layoutParams
        };
    }

    public virtual void PlayAnimations()
    {
    }

    public virtual void StopAnimations()
    {
    }

    private void Initialize(Context context, int contentResourceId)
    {
        Inflate(context, contentResourceId, this);
        Orientation = Orientation.Vertical;
        var currentParams = LayoutParameters;
        if (currentParams == null)
        {
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }
        else
        {
            // Keep the parent's own params type and only adjust the size.
            currentParams.Width = ViewGroup.LayoutParams.MatchParent;
            currentParams.Height = ViewGroup.LayoutParams.WrapContent;
            LayoutParameters = currentParams;
        }
    }
}
