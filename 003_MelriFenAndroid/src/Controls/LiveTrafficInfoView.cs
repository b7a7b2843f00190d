/*
 * A bar that shows a live traffic message from MainViewModel. Its close button runs the view
 * model's close command, and SetMessageText replaces the message later.
 */
using Android.Content;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels;

namespace MelriFen.Android.Controls;

public class LiveTrafficInfoView : ConstraintLayout
{
    public const float HeightDp = 56f;
    public const float HorizontalMarginDp = 14f;

    /// <summary>
    /// Alpha from 0 to 255 applied to the background tint.
    /// </summary>
    private const int BackgroundAlpha = 234;

    private TextView _messageTextView;

    public LiveTrafficInfoView(Context context) : base(context)
    {
        Initialize(context);
    }

    private void Initialize(Context context)
    {
        var rootView = Inflate(context, Resource.Layout.LiveTrafficInfoView, this);

        if (rootView == null)
        {
            // On this path _messageTextView stays null, which SetMessageText tolerates through the
            // null-conditional call.
            return;
        }

        Clickable = true;
        // Converts 56 dp to pixels for the current density.
        MinHeight = DensityHelper.DpToPx(HeightDp, context);

        SetBackgroundResource(Resource.Drawable.shadow_view);
        // The color resource is read as a string, parsed, and then given the fixed alpha.
        BackgroundTintList = global::Android.Content.Res.ColorStateList
            .ValueOf(global::Android.Graphics.Color.ParseColor(AndroidX.Core.Content.ContextCompat.GetString(context, Resource.Color.grayscale_darker)))
            .WithAlpha(BackgroundAlpha);

        _messageTextView = rootView.FindViewById<TextView>(Resource.Id.messageTextView);
        // Initial text comes from a static property on MainViewModel.
        _messageTextView.Text = MainViewModel.LiveTrafficSnackbarMessage;

        var closeButton = rootView.FindViewById<ImageButton>(Resource.Id.closeButton);
        closeButton.Click += (s, e) =>
        {
            MainViewModel.Instance.CloseLiveTrafficSnackbarCommand.Execute();
        };
    }

    public void SetMessageText(string message)
    {
        _messageTextView?.SetText(message);
    }
}
