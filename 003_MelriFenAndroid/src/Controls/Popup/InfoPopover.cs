/*
 * Shows a title, a description and one action button in a bottom sheet. It completes a task
 * supplied by the caller with true when the action button is pressed and false on any other close.
 * The description is either plain text or an AttributedText whose first parameter becomes a
 * tappable, colored span that runs the first parameter action. Every close, Dismiss included, goes
 * through Close, so the task is completed before the sheet closes.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Models;
using System;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class InfoPopover : BasePopover
    {
        private readonly string _title;
        private readonly string _description;
        private readonly string _buttonText;
        private readonly AttributedText _attributedDescription;
        private readonly TaskCompletionSource<bool> _dismissTcs;

        public InfoPopover(Activity activity, string title, string description, string buttonText, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.FullscreenDialogTheme)
        {
            _title = title;
            _description = description;
            _buttonText = buttonText;
            _dismissTcs = dismissTcs;
        }

        /// <summary>
        /// Only this constructor sets _attributedDescription, which then takes precedence over
        /// plain text in Initialize.
        /// </summary>
        public InfoPopover(Activity activity, string title, AttributedText attributedDescription, string buttonText, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.FullscreenDialogTheme)
        {
            _title = title;
            _buttonText = buttonText;
            _attributedDescription = attributedDescription;
            _dismissTcs = dismissTcs;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.SetContentView(Resource.Layout.item_fs_popover);
            Initialize();
        }

        public override void Dismiss()
        {
            // Routed through Close so a dismissal from outside the buttons still completes the
            // task, with false.
            Close();
        }

        private void Initialize()
        {
            var titleTextView = this.FindViewById<TextView>(Resource.Id.title_textview);
            titleTextView.Text = _title;

            var descriptionTextView = this.FindViewById<TextView>(Resource.Id.description_textview);
            if(_attributedDescription != null)
            {
                var customClickableSpan = new CustomClickableSpan();
                customClickableSpan.Click += (_) =>
                {
                    // Click action should always have TextParams of this kind <ActiveParamText, ()=>{action}>
                    _attributedDescription.ParamActions[0]?.Invoke();
                };
                // For example, MainText "Tap {0} for help" with TextParams ["here"] gives "Tap
                // here for help". The spans below then cover indices 4 up to 8, where "here" first
                // occurs.
                var formattedString = string.Format(_attributedDescription.MainText, _attributedDescription.TextParams);
                var spannableString = new SpannableString(formattedString);
                // The click span and the color span below use the same range, so the tappable text
                // is exactly the colored text.
                spannableString.SetSpan(customClickableSpan, formattedString.IndexOf(_attributedDescription.TextParams[0]), formattedString.IndexOf(_attributedDescription.TextParams[0]) + _attributedDescription.TextParams[0].Length, SpanTypes.ExclusiveExclusive);
                spannableString.SetSpan(new ForegroundColorSpan(Color.ParseColor(Context.Resources.GetString(Resource.Color.refresh_colors_origo))), formattedString.IndexOf(_attributedDescription.TextParams[0]), formattedString.IndexOf(_attributedDescription.TextParams[0]) + _attributedDescription.TextParams[0].Length, SpanTypes.ExclusiveExclusive);
                descriptionTextView.TextFormatted = spannableString;
                // Without LinkMovementMethod the TextView does not pass taps to the clickable
                // span.
                descriptionTextView.MovementMethod = new LinkMovementMethod();
            }
            else
            {
                descriptionTextView.Text = _description;
            }

            var btnAction = this.FindViewById<MainButton>(Resource.Id.btn_action);
            btnAction.Text = _buttonText;
            // Only this button passes true; every other path into Close reports false.
            btnAction.Click += (_, __) => Close(true);

            var btnClose = this.FindViewById(Resource.Id.btn_close);
            btnClose.Click += (_, __) => Close();
        }

        private void Close(bool showInfoBtnClicked = false)
        {
            // TrySetResult keeps the first result if Close runs again. base.Dismiss is called
            // directly because this class's Dismiss calls back into Close.
            _dismissTcs.TrySetResult(showInfoBtnClicked);
            base.Dismiss();
        }
    }
}
