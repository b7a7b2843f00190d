/*
 * A connectivity snackbar that shows either a connected or a lost state. Each state has its own
 * background tint (colorSuccess or colorDanger at alpha 234), translated message and drawable
 * icon. The constructor stores the parent container and the starting state, inflates
 * network_snackbar_layout transparent at the bottom centre, and calls ConfigureContent.
 * AnimateStateChange lets a snackbar already on screen switch state in place. It starts an
 * AutoTransition on the parent container before ConfigureContent changes the views, so the change
 * animates over 300 ms.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using View = Android.Views.View;
using static Android.Graphics.Color;

namespace MelriFen.Android.Views.Snackbar
{
    public class NetworkSnackbarView : BaseSnackbarView
    {
        private const int BackgroundAlpha = 234;
        private const long StateChangeAnimationDuration = 300;
        private const string IconNameConnectivityLost = "ico_network_lost";
        private const string IconNameConnectivityConnected = "ico_network_connected";

        private readonly SnackbarContainer _parentView;

        /// <summary>
        /// Readable so the owner can check the current state; it is set only by the constructor and
        /// by AnimateStateChange.
        /// </summary>
        public bool IsConnectedState { get; private set; }

        private ImageView _iconImageView;
        private TextView _messageTextView;

        public NetworkSnackbarView(Context context, SnackbarContainer parentView, bool isConnected) : base(context)
        {
            _parentView = parentView;
            IsConnectedState = isConnected;
            Initialize(context);
        }

        public void AnimateStateChange(bool isConnected)
        {
            // An unchanged state skips both the transition and the content update.
            if (IsConnectedState == isConnected)
            {
                return;
            }

            IsConnectedState = isConnected;

            // Must come before ConfigureContent, because BeginDelayedTransition records the
            // current layout of the parent and animates to the changes made next.
            TransitionManager.BeginDelayedTransition(
                _parentView,
                new AutoTransition().SetDuration(StateChangeAnimationDuration)
            );

             ConfigureContent();
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.network_snackbar_layout, this);

            if (view == null)
            {
                return;
            }

            // Starts transparent; the base AnimateShow fades it in.
            Alpha = 0;
            LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                Gravity = GravityFlags.CenterHorizontal | GravityFlags.Bottom
            };

            this.SetBackgroundResource(Resource.Drawable.background_snackbar_corner_8dp);

            _iconImageView = view.FindViewById<ImageView>(Resource.Id.iconImageView);
            _messageTextView = view.FindViewById<TextView>(Resource.Id.snackbarMessageTextView);

            ConfigureContent();
        }

        private void ConfigureContent()
        {
            // When resources or views are unavailable nothing changes, leaving the previous tint,
            // text and icon.
            if (Context == null || Resources == null || _messageTextView == null || _iconImageView == null)
            {
                return;
            }

            BackgroundTintList = global::Android.Content.Res.ColorStateList
                .ValueOf(Resources.GetColor(IsConnectedState ? Resource.Color.colorSuccess : Resource.Color.colorDanger, null))
                .WithAlpha(BackgroundAlpha);
            
            // The text comes from translation keys chosen by state rather than fixed strings.
            _messageTextView.Text = IsConnectedState ? "SystemMessageOkInternet".GetTranslated() : "SystemMessageNoInternet".GetTranslated();

            // A drawable name of 0 means the resource was not found, and the previous icon stays.
            int resId = Resources.GetIdentifier(IsConnectedState ? IconNameConnectivityConnected : IconNameConnectivityLost, "drawable", Context.PackageName);
            if (resId != 0)
            {
                _iconImageView.SetImageResource(resId);
            }
        }
    }
}
