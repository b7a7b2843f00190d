/*
 * Shows a translated checklist for ending a trip and completes the caller's task with whether the
 * finish button was pressed. The button sets a flag and then dismisses. Dismiss passes that flag
 * to the task, so any other way of closing the dialog reports false.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Views.Popover;

public class FinishTripPopover : BasePopover
{
    private readonly TaskCompletionSource<bool> _lockAndFinishTcs;
    /// <summary>
    /// Stays false unless the finish button was pressed. Dismiss reads it as the task result.
    /// </summary>
    private bool _finishTrip;

    public FinishTripPopover(Activity activity, TaskCompletionSource<bool> lockAndFinishTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
    {
        _lockAndFinishTcs = lockAndFinishTcs;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_finish_trip);
        // The layout must be set before Initialize looks up its views.
        Initialize();
    }

    private void Initialize()
    {      
        FindViewById<TextView>(Resource.Id.leaveCarKeysTextView).Text = "FinishTripPopover.LeaveCarKeys".GetTranslated();
        FindViewById<TextView>(Resource.Id.belongingsTextView).Text = "FinishTripPopover.Belongings".GetTranslated();
        FindViewById<TextView>(Resource.Id.stepOutsideTextView).Text = "FinishTripPopover.StepOutside".GetTranslated();
        FindViewById<TextView>(Resource.Id.melriFenRidingTextView).Text = "FinishTripPopover.ButtonTitle".GetTranslated();

        var finishButton = FindViewById<MainButton>(Resource.Id.finishTaskButton);
        finishButton.Click += (_, __) =>
        {
            // Set before Dismiss, so the result handed to the task is true.
            _finishTrip = true;
            Dismiss();
        };
    }

    public override void Dismiss()
    {
        // TrySetResult keeps only the first result, so a repeated dismissal leaves the task as it
        // was completed.
        _lockAndFinishTcs.TrySetResult(_finishTrip);

        base.Dismiss();
    }
}
