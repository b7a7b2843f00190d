/*
 * A ConstraintLayout base for snackbars that slides and fades itself in and out with 300 ms
 * ObjectAnimator runs. AnimateShow moves TranslationY to -16 dp (in px) and Alpha to 1, and Hide
 * moves them back to 0. Only Hide raises HideAnimationCompleted, when its animator ends, so an
 * owner can detach the view once it is invisible. Both methods return without animating when
 * Context is null.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Animation;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using View = Android.Views.View;
using AndroidX.Transitions;

namespace MelriFen.Android.Views.Snackbar
{
    public abstract class BaseSnackbarView : ConstraintLayout
    {
        /// <summary>
        /// Raised only from Hide's animator end and never from AnimateShow.
        /// </summary>
        public event EventHandler HideAnimationCompleted;

        protected BaseSnackbarView(Context context) : base(context)
        {
        }

        public void AnimateShow()
        {
            if (Context == null)
            {
                return;
            }

            // A single value given to OfFloat makes the animator run from the property's current
            // value to this target, so the view rises from wherever it sits.
            var verticalTranslationAnimation = PropertyValuesHolder.OfFloat("TranslationY", DensityHelper.DpToPx(-16, Context));
            var alphaAnimation = PropertyValuesHolder.OfFloat("Alpha", 1f);

            if (verticalTranslationAnimation == null || alphaAnimation == null)
            {
                return;
            }

            var objectAnimator = ObjectAnimator.OfPropertyValuesHolder(this, verticalTranslationAnimation, alphaAnimation);
            objectAnimator.SetDuration(300);
            objectAnimator.Start();
        }

        public void Hide()
        {
            if (Context == null)
            {
                return;
            }

            var verticalTranslationAnimation = PropertyValuesHolder.OfFloat("TranslationY", DensityHelper.DpToPx(0, Context));
            var alphaAnimation = PropertyValuesHolder.OfFloat("Alpha", 0f);

            if (verticalTranslationAnimation == null || alphaAnimation == null)
            {
                return;
            }

            var objectAnimator = ObjectAnimator.OfPropertyValuesHolder(this, verticalTranslationAnimation, alphaAnimation);
            objectAnimator.SetDuration(300);
            // Attached before Start so the end callback is in place for this run.
            objectAnimator.AnimationEnd += (_, _) => HideAnimationCompleted?.Invoke(this, EventArgs.Empty);
            objectAnimator.Start();
        }
    }
}
