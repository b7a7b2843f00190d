/*
 * Renders one toast card. The constructors inflate a layout and cache its child views, and
 * UpdateData fills them from a ToastModel and wires taps on the card and the close area to the
 * model's actions. The icon comes from a URL or from a mipmap resource named by the model. Whether
 * an action button is shown sets both the description's right constraint and its right margin, and
 * these are rebuilt on each UpdateData call.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Models;
using FFImageLoading.Cross;

namespace MelriFen.Android.Views.Misc.Toast
{
    public class ToastItemView : AndroidX.ConstraintLayout.Widget.ConstraintLayout
    {
        private ConstraintLayout _wrapper;
        private MvxCachedImageView _mainIcon;
        private MvxCachedImageView _closeIcon;
        private FrameLayout _closeIconClickArea;
        private TextView _description;
        private CardView _actionButton;
        private TextView _actionButtonLabel;

        public ToastItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ToastItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ToastItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        private void Initialize(Context context)
        {
            // Inflating with this as the root attaches the layout as this view's child, so the
            // FindViewById calls below search inside it.
            global::Android.Views.View view = Inflate(context, Resource.Layout.card_toast_item, this);

            _wrapper = view.FindViewById<ConstraintLayout>(Resource.Id.wrapper);
            _mainIcon = view.FindViewById<MvxCachedImageView>(Resource.Id.mainIcon);
            _closeIcon = view.FindViewById<MvxCachedImageView>(Resource.Id.closeIcon);
            _closeIconClickArea = view.FindViewById<FrameLayout>(Resource.Id.closeIconClickArea);
            _description = view.FindViewById<TextView>(Resource.Id.description);
            _actionButton = view.FindViewById<CardView>(Resource.Id.actionButton);
            _actionButtonLabel = view.FindViewById<TextView>(Resource.Id.actionButtonLabel);
        }

        public void UpdateData(ToastModel toast)
        {
            // A tap anywhere on the card runs MainAction, and a null action makes the tap do
            // nothing.
            _wrapper.Click += (s, a) => {
                toast.MainAction?.Invoke();
            };

            _description.Text = toast.Description;

            // A non-empty IconUrl takes precedence, and Icon is used only when the URL is null or
            // empty.
            if (!string.IsNullOrEmpty(toast.IconUrl))
            {
                _mainIcon.Background = null; //for better loading visuals
                _mainIcon.ImagePath = toast.IconUrl;
            }
            else
            {
                // Icon is looked up by name among the mipmap resources; GetIdentifier returns 0
                // for an unknown name, which leaves no background.
                _mainIcon.SetBackgroundResource(_mainIcon.Context.Resources.GetIdentifier(toast.Icon, "mipmap", _mainIcon.Context.PackageName));
            }

            _closeIconClickArea.Click += (s, a) => {
                toast.CloseAction?.Invoke();
            };

            // With no CloseAction, both the icon and its tap area are removed from the layout, so
            // the close tap cannot be hit.
            _closeIcon.Visibility = toast.CloseAction == null ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;
            _closeIconClickArea.Visibility = toast.CloseAction == null ? global::Android.Views.ViewStates.Gone : global::Android.Views.ViewStates.Visible;

            _actionButton.Visibility = toast.HasButton ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
            _actionButtonLabel.Text = toast.ButtonText;

            // The constraint set is cloned from the current wrapper, so applying it changes only
            // the description's right edge.
            ConstraintSet constraintSet = new ConstraintSet();
            constraintSet.Clone(_wrapper);

            if (toast.HasButton)
            {
                constraintSet.Connect(Resource.Id.description, ConstraintSet.Right, Resource.Id.actionButton, ConstraintSet.Left);
            }
            else
            {
                constraintSet.Connect(Resource.Id.description, ConstraintSet.Right, Resource.Id.wrapper, ConstraintSet.Right);
            }

            constraintSet.ApplyTo(_wrapper);

            ViewGroup.MarginLayoutParams descriptionLayoutParameters = (ViewGroup.MarginLayoutParams)_description.LayoutParameters;
            // The margin is given in dp and converted for this screen: 8 dp beside the action
            // button, or 40 dp when the description runs to the wrapper's edge.
            descriptionLayoutParameters.RightMargin = Utils.DensityHelper.DpToPx(toast.HasButton ? 8 : 40, _wrapper.Context);
            _description.LayoutParameters = descriptionLayoutParameters;
        }
    }
}
