/*
 * Shows the extra duration rates per minute, hour and day, each beside its translated label, with
 * a button that closes the dialog. The caller's task is completed with true when the dialog is
 * dismissed. Nothing is read from the views: the constructors store the rates and an optional
 * title and subtitle, and OnCreate sets the layout before filling it. A null or empty title or
 * subtitle falls back to the translated default.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.Popover;

public class ExtraDurationRatePopover : BasePopover
{
    private readonly TaskCompletionSource<bool> _dismissTcs;
    private readonly double? _dayRate;
    private readonly double? _hourRate;
    private readonly double? _minuteRate;
    private readonly string _currencySymbol;
    private readonly string _title;
    private readonly string _subtitle;

    public ExtraDurationRatePopover(Activity activity,
        double? dayRate,
        double? hourRate,
        double? minuteRate,
        string currencySymbol,
        TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        // The task is only completed on dismissal. Until then, the caller awaiting it stays
        // suspended.
        _dismissTcs = dismissTcs;
        _dayRate = dayRate;
        _hourRate = hourRate;
        _minuteRate = minuteRate;
        _currencySymbol = currencySymbol;
    }

    /// <summary>
    /// Chains to the shorter constructor first, so all rates and the task are stored before the
    /// title and subtitle are set.
    /// </summary>
    public ExtraDurationRatePopover(
        string title,
        string subtitle,
        Activity activity,
        double? dayRate,
        double? hourRate,
        double? minuteRate,
        string currencySymbol,
        TaskCompletionSource<bool> dismissTcs) : this(activity, dayRate, hourRate, minuteRate, currencySymbol, dismissTcs)
    {
        _title = title;
        _subtitle = subtitle;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_extra_duration_rates);
        // Initialize needs the layout set above, or the FindViewById lookups would find nothing.
        Initialize();
    }

    public override void Dismiss()
    {
        // TrySetResult keeps the first result, so repeated dismissals leave the task as it is.
        _dismissTcs.TrySetResult(true);

        base.Dismiss();
    }

    private void Initialize()
    {
        FindViewById<TextView>(Resource.Id.titleTextView).Text = string.IsNullOrEmpty(_title) 
            ? "ExtraDurationRatePopover.Title".GetTranslated() 
            : _title;

        FindViewById<TextView>(Resource.Id.subtitleTextView).Text = string.IsNullOrEmpty(_subtitle)
            ? "ExtraDurationRatePopover.Subtitle".GetTranslated()
            : _subtitle;

        FindViewById<TextView>(Resource.Id.minuteLabelTextView).Text = "ExtraDurationRatePopover.Minute".GetTranslated();
        FindViewById<TextView>(Resource.Id.hourLabelTextView).Text = "ExtraDurationRatePopover.Hour".GetTranslated();
        FindViewById<TextView>(Resource.Id.dayLabelTextView).Text = "ExtraDurationRatePopover.Day".GetTranslated();

        // Each rate is formatted on its own. One missing rate shows a dash while the others still
        // show prices.
        FindViewById<TextView>(Resource.Id.minuteTextView).Text = GetFormattedPrice(_minuteRate);
        FindViewById<TextView>(Resource.Id.hourTextView).Text = GetFormattedPrice(_hourRate);
        FindViewById<TextView>(Resource.Id.dayTextView).Text = GetFormattedPrice(_dayRate);

        var button = FindViewById<MainButton>(Resource.Id.button);
        button.Text = "ExtraDurationRatePopover.GotIt".GetTranslated();
        // The click handler calls the overridden Dismiss, which completes the task.
        button.Click += (_, __) => Dismiss();
    }

    /// <summary>
    /// Null gives a dash and the symbol. A value gets two decimals in the current culture, e.g. a
    /// day rate of 25 with "€" gives "25.00 €".
    /// </summary>
    private string GetFormattedPrice(double? value)
    {
        if (!value.HasValue)
        {
            return "- " + _currencySymbol;
        }

        return $"{value:F2} {_currencySymbol}";
    }
}
