/*
 * One segment of a story progress row: a tinted track containing a white fill whose width is
 * animated from 0 to the track's width over ten seconds at a linear rate. Completed is raised when
 * the animation ends naturally or through EndProgress, but not after ResetProgress or
 * CancelProgress. The animator is built in a posted callback once the view has a width, so control
 * calls made before that do nothing because of the null checks. Only the three-argument
 * constructor sets the first and last flags, which choose the margins. The other constructors
 * leave both flags false.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Controls;

public class StoryProgressBar : FrameLayout
{
    private const int BarHeight = 2;
    /// <summary>
    /// Milliseconds, as ValueAnimator.SetDuration expects: 10 000 ms is ten seconds per segment.
    /// </summary>
    private const long AnimationDuration = 10_000;
    private const float HorizontalMarginToParent = 8;
    private const float HorizontalSpacing = 2;
    private const string GrayscaleDarkestWithOpacity = "#130A0A0A";

    private readonly bool _isFirst;
    private readonly bool _isLast;

    /// <summary>
    /// Set just before Cancel, because ValueAnimator raises AnimationEnd after a cancel as well;
    /// the end handler reads and clears it to skip Completed.
    /// </summary>
    private bool _isCancel;

    private ValueAnimator _animator;
    private FrameLayout _progressBar;

    public StoryProgressBar(Context context, bool isFirst, bool isLast) : base(context)
    {
        _isFirst = isFirst;
        _isLast = isLast;
        Initialize(context);
    }

    public StoryProgressBar(Context context) : base(context)
    {
        Initialize(context);
    }

    public StoryProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
    {
        Initialize(context);
    }

    public StoryProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
        defStyleAttr)
    {
        Initialize(context);
    }

    public StoryProgressBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context,
        attrs, defStyleAttr, defStyleRes)
    {
        Initialize(context);
    }

    public event EventHandler Completed;

    public void StartProgress()
    {
        _animator?.Start();
    }

    public void PauseProgress()
    {
        _animator?.Pause();
    }

    public void ResumeProgress()
    {
        _animator?.Resume();
    }

    /// <summary>
    /// End jumps to the final width and raises AnimationEnd with the cancel flag unset, so
    /// Completed fires immediately.
    /// </summary>
    public void EndProgress()
    {
        _animator?.End();
    }

    /// <summary>
    /// Cancels a running animation without raising Completed, then shrinks the fill back to zero
    /// width.
    /// </summary>
    public void ResetProgress()
    {
        if (_animator?.IsRunning == true)
        {
            _isCancel = true;
            _animator.Cancel();
        }

        ResetProgressBar();
    }

    public void CancelProgress()
    {
        if (_animator?.IsRunning == true)
        {
            _isCancel = true;
            _animator.Cancel();
        }
    }

    private void Initialize(Context context)
    {
        Id = GenerateViewId();

        // Width 0 in ConstraintLayout params means the parent's constraints decide the width. The
        // first segment gets an 8 dp left margin and later ones get 2 dp of spacing, while the
        // last also gets 8 dp on the right.
        var layoutParams = new ConstraintLayout.LayoutParams(0, DensityHelper.DpToPx(BarHeight, this.Context));
        layoutParams.LeftMargin = DensityHelper.DpToPx(_isFirst ? HorizontalMarginToParent : HorizontalSpacing,
            context);
        if (_isLast)
        {
            layoutParams.RightMargin = DensityHelper.DpToPx(HorizontalMarginToParent, context);
        }

        LayoutParameters = layoutParams;

        SetBackgroundResource(Resource.Drawable.story_progress_shape);
        BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor(GrayscaleDarkestWithOpacity));
        SetClipChildren(true);

        _progressBar = new FrameLayout(context);
        _progressBar.SetBackgroundResource(Resource.Drawable.story_progress_shape);
        _progressBar.BackgroundTintList =
            ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(Resource.Color.grayscale_white)));
        _progressBar.LayoutParameters =
            new ViewGroup.LayoutParams(0, DensityHelper.DpToPx(BarHeight, this.Context));
        AddView(_progressBar);

        // Posting defers animator setup until after layout, when Width holds the measured size
        // instead of 0.
        Post(() =>
        {
            ConfigurateAnimator();
        });
    }

    private void ResetProgressBar()
    {
        _progressBar.LayoutParameters.Width = 0;
        _progressBar.LayoutParameters.Height = DensityHelper.DpToPx(BarHeight, this.Context);
        _progressBar.RequestLayout();
    }

    private void ConfigurateAnimator()
    {
        // The end value is fixed to Width at this moment. For example, with a 300 px track, the
        // fill is 150 px wide after five seconds.
        _animator = ValueAnimator.OfInt(0, Width);
        _animator.SetDuration(AnimationDuration);
        // A null interpolator makes ValueAnimator interpolate linearly, so the fill grows at a
        // constant rate.
        _animator.SetInterpolator(null);
        _animator.Update += (_, e) =>
        {
            var lp = _progressBar.LayoutParameters;
            lp.Width = (int)e.Animation.AnimatedValue;
            _progressBar.LayoutParameters = lp;
        };
        // Natural ends raise Completed. After a cancel, the flag is reset so the next run can
        // complete normally.
        _animator.AnimationEnd += (_, __) =>
        {
            if (_isCancel)
            {
                _isCancel = false;
                return;
            }

            Completed?.Invoke(this, EventArgs.Empty);
        };
    }
}
