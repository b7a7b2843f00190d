/*
 * Shows a footer with a payment card selector and an action button, driven by a
 * PricingFooterViewModel. The view model arrives through the first constructor, or through
 * SetViewModel when the attribute constructor used by layout inflation created the view. Either
 * path runs Initialize, which inflates the layout into this view, finds the child views, wires
 * both clicks, applies the current state and subscribes to PropertyChanged. Later property changes
 * go to the same update methods. Detaching from the window unsubscribes and drops the view model,
 * so updates stop until SetViewModel is called again.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Transitions;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Misc;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.CardView.Widget;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Controls
{
	public class PricingFooterView : ConstraintLayout
	{
		private const long ButtonTextAnimationDuration = 500;
		private const long LayoutChangesAnimationDuration = 200;
		
		private CardView _cardWrapperCardView;
		private CardView _actionButtonCardView;
		private CachedImage _cardTypeIconImageView;
		private CachedImage _cardHolderTypeIconImageView;
		private FrameLayout _separator;
		private ImageView _chevronDownIconImageView;
		private TextView _cardNumberLabel;
		private TextView _actionButtonTitleTextView;
		private TextView _actionButtonSubtitleTextView;
		/// <summary>
		/// Built on first use by GetButtonTextFadeAnimatorSet and reused for every later fade.
		/// </summary>
		private AnimatorSet _actionButtonTextFadeAnimatorSet;
		/// <summary>
		/// Both pre-click actions run before their command, so the host can react to a tap first.
		/// </summary>
		private Action _actionButtonPreClickAction;
		private Action _cardButtonPreClickAction;
		private PricingFooterViewModel _viewModel;
		private int _calculatedHeight;
		
		public PricingFooterView(Context context, PricingFooterViewModel viewModel) : base(context)
		{
			_viewModel = viewModel;
			Initialize(context, viewModel);
		}

		/// <summary>
		/// Leaves the view empty, so SetViewModel must be called before anything is inflated or
		/// bound.
		/// </summary>
		public PricingFooterView(
			Context context,
			IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void SetViewModel(PricingFooterViewModel viewModel)
		{
			// Without a context there is nothing to inflate, so the view model is not stored
			// either.
			if (Context == null)
			{
				return;
			}

			_viewModel = viewModel;
			Initialize(Context, viewModel);
		}

		public void SetSeparatorVisibility(bool isVisible)
		{
			_separator?.SetVisibility(isVisible ? ViewStates.Visible : ViewStates.Gone);
		}

		public void SetActionButtonPreClickAction(Action action)
		{
			_actionButtonPreClickAction = action;
		}

		public void SetCardButtonPreClickAction(Action action)
		{
			_cardButtonPreClickAction = action;
		}

		protected override void OnDetachedFromWindow()
		{
			if (_viewModel != null)
			{
				// Unsubscribing stops the view model from calling back into a detached view, and
				// clearing the field makes action button taps return early.
				_viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
				_viewModel = null;
			}
			
			base.OnDetachedFromWindow();
		}

		private void Initialize(Context context, PricingFooterViewModel viewModel)
		{
			var layout = Inflate(context, Resource.Layout.view_pricing_footer, this);
			if (layout == null)
			{
				return;
			}

			Clickable = true;
			SetBackgroundColor(Color.White);
			
			_separator = layout.FindViewById<FrameLayout>(Resource.Id.view_separator);
			_cardWrapperCardView = layout.FindViewById<CardView>(Resource.Id.view_card_wrapper_card_view);
			_cardHolderTypeIconImageView = layout.FindViewById<CachedImage>(Resource.Id.view_card_holder_type_icon_image_view);
			_cardTypeIconImageView = layout.FindViewById<CachedImage>(Resource.Id.view_card_type_icon_image_view);
			_cardNumberLabel = layout.FindViewById<TextView>(Resource.Id.view_card_number_label);
			_chevronDownIconImageView = layout.FindViewById<ImageView>(Resource.Id.view_chevron_down_icon_image_view);
			_actionButtonCardView = layout.FindViewById<CardView>(Resource.Id.view_action_button_card_view);
			_actionButtonTitleTextView = layout.FindViewById<TextView>(Resource.Id.view_action_button_title_text_view);
			_actionButtonSubtitleTextView = layout.FindViewById<TextView>(Resource.Id.view_action_button_subtitle_text_view);

			// The enabled check reads the field, so it follows the latest view model and fails
			// after detach. The command, however, comes from the view model captured when
			// Initialize ran.
			_actionButtonCardView.Click += async (_, _) =>
			{
				if (_viewModel?.IsEnabled != true)
				{
					return;
				}

				_actionButtonPreClickAction?.Invoke();
				
				await (viewModel.ActionCommand?.ExecuteAsync() ?? Task.CompletedTask);
			};

			// Unlike the action button, this tap is not gated by IsEnabled.
			_cardWrapperCardView.Click += async (_, _) =>
			{
				_cardButtonPreClickAction?.Invoke();
				
				await (viewModel.OpenPaymentCardsCommand?.ExecuteAsync() ?? Task.CompletedTask);
			};
			
			_actionButtonTitleTextView.Text = _viewModel?.ActionButtonTitle;
			_actionButtonSubtitleTextView.Text = _viewModel?.CompanyName;
			
			UpdateCardInformation();
			AnimateLayoutChanges();
			SetActionButtonEnabled();

			viewModel.PropertyChanged += ViewModelOnPropertyChanged;
		}
		private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(PricingFooterViewModel.CreditCard))
			{
				UpdateCardInformation();
			}
			else if (e.PropertyName == nameof(PricingFooterViewModel.ActionButtonTitle) && _actionButtonTitleTextView != null)
			{
				_actionButtonTitleTextView.Text = _viewModel?.ActionButtonTitle;
			}
			else if (e.PropertyName == nameof(PricingFooterViewModel.NoCardMode))
			{
				// Switching card mode shows or hides the card parts and, when the title text has
				// actually changed, fades the new button text in.
				AnimateLayoutChanges();
				
				if (_viewModel?.ActionButtonTitle != _actionButtonTitleTextView?.Text)
				{
					AnimateActionButtonTextChanges();
				}
			}
			else if (e.PropertyName == nameof(PricingFooterViewModel.IsEnabled))
			{
				SetActionButtonEnabled();
			}
		}

		private void SetActionButtonEnabled()
		{
			if (_actionButtonCardView == null)
			{
				return;
			}

			// Half opacity marks a disabled button, and with no view model the button also shows
			// as disabled.
			_actionButtonCardView.Alpha = (_viewModel?.IsEnabled ?? false) ? 1f : 0.5f;
		}

		private void UpdateCardInformation()
		{
			_cardHolderTypeIconImageView?.SetImagePath(_viewModel?.CardHolderIconName);
			_cardTypeIconImageView?.SetImagePath(_viewModel?.CardTypeIconName);

			if (_cardNumberLabel != null)
			{
				_cardNumberLabel.Text = _viewModel?.CardDescription;
			}

			if (_cardWrapperCardView?.LayoutParameters is ConstraintLayout.LayoutParams layoutParams)
			{
				// Company cards use a negative right margin of 8 dp and other cards 12 dp.
				// Assigning the parameters back makes the view pick up the changed margin.
				layoutParams.RightMargin = DensityHelper.DpToPx(_viewModel?.IsCompany == true ? -8 : -12, Context);

				if (_cardWrapperCardView != null)
				{
					_cardWrapperCardView.LayoutParameters = layoutParams;
				}
			}

			UpdateActionButtonBackgroundColor();
			UpdateActionButtonSubtitle();
			
			AnimateLayoutChanges();
		}

		private void UpdateActionButtonSubtitle()
		{
			// A null or empty company name hides the subtitle rather than leaving an empty line.
			if (string.IsNullOrEmpty(_viewModel?.CompanyName))
			{
				_actionButtonSubtitleTextView?.SetVisibility(ViewStates.Gone);
				return;
			}
			
			if (_actionButtonSubtitleTextView != null)
			{
				_actionButtonSubtitleTextView.Text = _viewModel.CompanyName;
				_actionButtonSubtitleTextView.SetVisibility(ViewStates.Visible);
			}
		}
		
		private void UpdateActionButtonBackgroundColor()
		{
			if (Context == null)
			{
				return;
			}

			// The color resource is read as a string and parsed, choosing the pressed shade when
			// the action button is in dark mode.
			var colorString = ContextCompat.GetString(Context, _viewModel?.IsActionButtonDarkMode == true ? Resource.Color.primaryPressed : Resource.Color.primaryEnabled);
			var color = Color.ParseColor(colorString);
			_actionButtonCardView?.SetCardBackgroundColor(color);
		}

		private void AnimateLayoutChanges()
		{
			// The transition starts before the visibility changes so that those changes animate
			// over 200 ms, but only on the five card views added as targets.
			var transitions = new AutoTransition();
			transitions.SetDuration(LayoutChangesAnimationDuration);
			transitions.AddTarget(Resource.Id.view_card_wrapper_card_view);
			transitions.AddTarget(Resource.Id.view_card_holder_type_icon_image_view);
			transitions.AddTarget(Resource.Id.view_chevron_down_icon_image_view);
			transitions.AddTarget(Resource.Id.view_card_type_icon_image_view);
			transitions.AddTarget(Resource.Id.view_card_number_label);
			TransitionManager.BeginDelayedTransition(this, transitions);

			// NoCardMode must be exactly false to show the card; true, or a missing view model,
			// hides all five card views.
			if (_viewModel?.NoCardMode == false)
			{
				_cardWrapperCardView?.SetVisibility(ViewStates.Visible);
				_cardHolderTypeIconImageView?.SetVisibility(ViewStates.Visible);
				_chevronDownIconImageView?.SetVisibility(ViewStates.Visible);
				// The card type icon is hidden for company cards and when no icon name is set,
				// while the card number is hidden only for company cards.
				_cardTypeIconImageView?.SetVisibility(_viewModel.IsCompany || string.IsNullOrEmpty(_viewModel.CardTypeIconName) ? ViewStates.Gone : ViewStates.Visible);
				_cardNumberLabel?.SetVisibility(_viewModel.IsCompany ? ViewStates.Gone : ViewStates.Visible);
			}
			else
			{
				_cardWrapperCardView?.SetVisibility(ViewStates.Gone);
				_cardHolderTypeIconImageView?.SetVisibility(ViewStates.Gone);
				_chevronDownIconImageView?.SetVisibility(ViewStates.Gone);
				_cardTypeIconImageView?.SetVisibility(ViewStates.Gone);
				_cardNumberLabel?.SetVisibility(ViewStates.Gone);
			}
		}

		private void AnimateActionButtonTextChanges()
		{
			if (_actionButtonTitleTextView == null || _actionButtonSubtitleTextView == null)
			{
				return;
			}

			// The fade starts before the new text is set, so the new title and subtitle appear
			// from transparent and end white after 500 ms.
			GetButtonTextFadeAnimatorSet()?.Start();

			_actionButtonTitleTextView.Text = _viewModel?.ActionButtonTitle;
			_actionButtonSubtitleTextView.Text = _viewModel?.CompanyName;
		}

		private AnimatorSet GetButtonTextFadeAnimatorSet()
		{
			if (_actionButtonTextFadeAnimatorSet != null)
			{
				return _actionButtonTextFadeAnimatorSet;
			}

			var titleAnimator = ObjectAnimator.OfInt(_actionButtonTitleTextView, "textColor", Color.Transparent, Color.White);
			titleAnimator?.SetDuration(ButtonTextAnimationDuration);
			titleAnimator?.SetInterpolator(new AccelerateInterpolator());
			// ArgbEvaluator blends each color channel separately, whereas interpolating the packed
			// integer directly would pass through unrelated colors.
			titleAnimator?.SetEvaluator(new ArgbEvaluator());

			var subtitleAnimator = ObjectAnimator.OfInt(_actionButtonSubtitleTextView, "textColor", Color.Transparent, Color.White);
			subtitleAnimator?.SetDuration(ButtonTextAnimationDuration);
			subtitleAnimator?.SetInterpolator(new AccelerateInterpolator());
			subtitleAnimator?.SetEvaluator(new ArgbEvaluator());

			if (titleAnimator == null || subtitleAnimator == null)
			{
				// Nothing is cached on this path, so the next call tries to build the animators
				// again.
				return null;
			}

			_actionButtonTextFadeAnimatorSet = new AnimatorSet();
			_actionButtonTextFadeAnimatorSet.PlayTogether(titleAnimator, subtitleAnimator);

			return _actionButtonTextFadeAnimatorSet;
		}
	}
}
