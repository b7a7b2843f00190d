/*
 * Builds an information snackbar from a SnackbarViewModel. The constructor inflates
 * info_snackbar_layout into itself and starts the view transparent, anchored bottom-centre in a
 * FrameLayout parent. It tints the rounded background with colorPrimary at alpha 234.
 * ConfigureContent then fills in the icon, message line limit, text and action. The view stays
 * invisible until the base AnimateShow is called, and the close button or action text ends with
 * Hide.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using View = Android.Views.View;
using static Android.Graphics.Color;
using MelriFen.Core.Enum;

namespace MelriFen.Android.Views.Snackbar
{
    public class InfoSnackbarView : BaseSnackbarView
    {
        /// <summary>
        /// Alpha channel out of 255 applied to the tint, so 234 leaves the background about 92%
        /// opaque.
        /// </summary>
        private const int BackgroundAlpha = 234;
        private const int DefaultMessageLinesCount = 3;
        /// <summary>
        /// ActiveAccount messages are capped at 2 lines instead of 3.
        /// </summary>
        private const int ActiveAccountMessageLinesCount = 2;

        private TextView _messageTextView;
        private TextView _actionClickableTextView;
        private ImageView _iconImageView;
        private ImageButton _closeButton;
        private readonly SnackbarViewModel _viewModel;

        public InfoSnackbarView(Context context, SnackbarViewModel viewModel) : base(context)
        {
            // Assigned before Initialize because ConfigureContent reads it during construction.
            _viewModel = viewModel;
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            // With this view as root, the layout's children are attached here and the returned
            // view is this one, so the later FindViewById calls search it.
            var view = Inflate(context, Resource.Layout.info_snackbar_layout, this);

            if (view == null)
            {
                return;
            }

            // Starts fully transparent so only AnimateShow makes it appear.
            Alpha = 0;
            SetPadding(DensityHelper.DpToPx(12, context), 0, DensityHelper.DpToPx(8, context), 0);
            // These layout params assume a FrameLayout parent; with WrapContent and this gravity,
            // the snackbar sits at the bottom centre at its content size.
            LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
            {
                Gravity = GravityFlags.CenterHorizontal | GravityFlags.Bottom
            };

            this.SetBackgroundResource(Resource.Drawable.background_snackbar_corner_8dp);
            if (Resources != null)
            {
                BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(Resources.GetColor(Resource.Color.colorPrimary, null)).WithAlpha(BackgroundAlpha);
            }

            _messageTextView = view.FindViewById<TextView>(Resource.Id.snackbarMessageTextView);
            _actionClickableTextView = view.FindViewById<TextView>(Resource.Id.actionClickableTextView);
            _iconImageView = view.FindViewById<ImageView>(Resource.Id.iconImageView);
            _closeButton = view.FindViewById<ImageButton>(Resource.Id.closeButton);
            ConfigureContent();
        }

        private void ConfigureContent()
        {
            // If any child is missing from the layout, nothing is configured and the layout's
            // default content stays as inflated.
            if (_iconImageView == null
                || _messageTextView == null
                || _closeButton == null
                || _actionClickableTextView == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(_viewModel.IconName))
            {
                _iconImageView.Visibility = ViewStates.Gone;
            }
            else if (Context != null && Resources != null)
            {
                // IconName is resolved as a drawable resource name in the app package. A result of
                // 0 means no such drawable, and the icon keeps whatever the layout gives it.
                int resId = Resources.GetIdentifier(_viewModel.IconName, "drawable", Context.PackageName);
                if (resId != 0)
                {
                    _iconImageView.SetImageResource(resId);
                }
            }

            _messageTextView.SetMaxLines(_viewModel.Type == SnackbarType.ActiveAccount ? ActiveAccountMessageLinesCount : DefaultMessageLinesCount);
            _messageTextView.Text = _viewModel.Message;


            // Without an ActionConfig, both the close button and the action text are hidden, so
            // only the owner can dismiss the snackbar.
            if (_viewModel.ActionConfig == null)
            {
                _closeButton.Visibility = ViewStates.Gone;
                _actionClickableTextView.Visibility = ViewStates.Gone;
                return;
            }

            // The close icon is used only for a close action with no title. A titled close action
            // is shown as text in the else branch instead.
            if (_viewModel.ActionConfig.IsClose && String.IsNullOrEmpty(_viewModel.ActionConfig.ActionTitle))
            {
                _closeButton.Click += (_, _) => Hide();
                _actionClickableTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                _closeButton.Visibility = ViewStates.Gone;
                _actionClickableTextView.Text = _viewModel.ActionConfig.ActionTitle;
                _actionClickableTextView.Click += (_, _) =>
                {
                    // IsClose is read at click time. A close action only hides the snackbar; any
                    // other action runs Action (skipped when null) and then hides.
                    if (_viewModel.ActionConfig.IsClose)
                    {
                        Hide();
                    }
                    else
                    {
                        _viewModel.ActionConfig.Action?.Invoke();
                        Hide();
                    }
                };
            }
        }
    }
}
