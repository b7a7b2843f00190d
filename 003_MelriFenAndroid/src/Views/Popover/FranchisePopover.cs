/*
 * Asks whether to add a franchise at the shown price and completes the caller's task with one
 * result object. The object starts as cancelled with no franchise selected, so any dismissal other
 * than Continue reports a cancel. The Continue button clears the cancel flag, copies the switch
 * state into the result, then dismisses.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;

namespace MelriFen.Android.Views.Popover;

public class FranchisePopover : BasePopover
{
    /// <summary>
    /// Created once and changed later by the button handler. The same instance goes to the task, so
    /// the caller sees the values it held at the first Dismiss.
    /// </summary>
    private readonly FranchisePopoverResult _franchisePopoverResult;
    private readonly TaskCompletionSource<FranchisePopoverResult> _franchiseTcs;
    private readonly decimal _franchisePrice;
    private readonly string _currencySymbol;
    public FranchisePopover(
        Activity activity, 
        TaskCompletionSource<FranchisePopoverResult> franchiseTcs,
        decimal franchisePrice,
        string currencySymbol) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        // These defaults are the answer for closing without Continue.
        _franchisePopoverResult = new FranchisePopoverResult
        {
            IsCanceled = true,
            IsFranchiseSelected = false
        };

        _franchiseTcs = franchiseTcs;
        _franchisePrice = franchisePrice;
        _currencySymbol = currencySymbol;
    }

    public override void Dismiss()
    {
        // TrySetResult ignores later calls once the task has a result.
        _franchiseTcs.TrySetResult(_franchisePopoverResult);

        base.Dismiss();
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_franchise);
        Initialize();
    }

    private void Initialize()
    {
        FindViewById<TextView>(Resource.Id.titleTextView).Text = "FranchisePopover.Title".GetTranslated();
        FindViewById<TextView>(Resource.Id.subtitleTextView).Text = "FranchisePopover.Subtitle".GetTranslated();
        FindViewById<TextView>(Resource.Id.franchiseSwitchTitleTextView).Text = "FranchisePopover.SwitchTitle".GetTranslated();
        // Two decimals in the current culture, e.g. 12.5 with "€" gives "12.50 €".
        FindViewById<TextView>(Resource.Id.franchisePriceTextView).Text = $"{_franchisePrice:F2} {_currencySymbol}";

        SwitchCompat franchiseSwitch = FindViewById<SwitchCompat>(Resource.Id.franchiseSwitch);
        MainButton franchiseButton = FindViewById<MainButton>(Resource.Id.franchiseButton);
        franchiseButton.Text = "FranchisePopover.Continue".GetTranslated();
        franchiseButton.Click += (_, __) =>
        {
            // Both flags are set before Dismiss, because Dismiss hands the object to the task.
            _franchisePopoverResult.IsCanceled = false;
            // The switch is read at click time, so only its final position counts.
            _franchisePopoverResult.IsFranchiseSelected = franchiseSwitch.Checked;

            Dismiss();
        };
    }
}
