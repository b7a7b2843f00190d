/*
 * Shows the extra distance rate under a translated kilometre label, with a button that closes the
 * dialog. The caller's task is completed with true when the dialog is dismissed. The constructors
 * only store values. The views are filled in OnCreate after the layout is set. The longer
 * constructor can supply a title and subtitle; when either is null or empty, the translated
 * default is used instead.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.Popover;

public class ExtraDistanceRatePopover : BasePopover
{
    /// <summary>
    /// Completed with true on every dismissal. TrySetResult keeps the first result, so a second
    /// Dismiss does not throw.
    /// </summary>
    private readonly TaskCompletionSource<bool> _dismissTcs;
    private readonly double? _distanceRate;
    private readonly string _currencySymbol;
    private readonly string _title;
    private readonly string _subtitle;

    public ExtraDistanceRatePopover(Activity activity,
        double? distanceRate,
        string currencySymbol,
        TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        _dismissTcs = dismissTcs;
        _distanceRate = distanceRate;
        _currencySymbol = currencySymbol;
    }

    /// <summary>
    /// Chains to the shorter constructor, so the task, rate and symbol are stored before the title
    /// and subtitle.
    /// </summary>
    public ExtraDistanceRatePopover(
        string title,
        string subtitle,
        Activity activity,
        double? distanceRate,
        string currencySymbol,
        TaskCompletionSource<bool> dismissTcs) : this(activity, distanceRate, currencySymbol, dismissTcs)
    {
        _title = title;
        _subtitle = subtitle;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_extra_distance_rates);
        // Initialize has to run after SetContentView, because FindViewById searches the layout set
        // there.
        Initialize();
    }

    public override void Dismiss()
    {
        // The task is completed before base.Dismiss. Awaiting code resumes with true whether the
        // button or another path closed the dialog.
        _dismissTcs.TrySetResult(true);

        base.Dismiss();
    }

    private void Initialize()
    {
        FindViewById<TextView>(Resource.Id.titleTextView).Text = string.IsNullOrEmpty(_title)
            ? "ExtraDistanceRatePopover.Title".GetTranslated()
            : _title;

        FindViewById<TextView>(Resource.Id.subtitleTextView).Text = string.IsNullOrEmpty(_subtitle)
            ? "ExtraDistanceRatePopover.Subtitle".GetTranslated()
            : _subtitle;

        FindViewById<TextView>(Resource.Id.kilometerLabelTextView).Text = "ExtraDistanceRatePopover.Kilometer".GetTranslated();

        FindViewById<TextView>(Resource.Id.kilometerTextView).Text = GetFormattedPrice(_distanceRate);

        var button = FindViewById<MainButton>(Resource.Id.button);
        button.Text = "ExtraDistanceRatePopover.GotIt".GetTranslated();
        // The button goes through the overridden Dismiss, so it completes the task as well.
        button.Click += (_, __) => Dismiss();
    }

    /// <summary>
    /// A null rate shows a dash before the symbol, e.g. "- €". Otherwise the value gets two
    /// decimals in the current culture, e.g. 0.3 with "€" gives "0.30 €".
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
