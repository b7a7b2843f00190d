/*
 * A filled text field with a floating hint, built by inflating a layout that holds a hint label,
 * an inner edit text, a clear button, a supporting-text label and a container. The control is its
 * own text watcher: each edit raises PropertyChanged for Text and shows or hides the clear button.
 * A focus handler tints the container, moves the cursor and animates the hint between an expanded
 * state and a shrunk, raised state. _isHintShrinked ensures each animation runs only when the
 * state actually changes. SetValid and the Enabled setter recolor the hint, the value and the
 * container using color strings resolved once in Initialize, which every constructor calls before
 * any other member can touch the inflated views.
 */
using System.ComponentModel;
using Android.Animation;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using Microsoft.Maui.ApplicationModel;
using static AndroidX.AppCompat.Widget.SearchView;
using static Android.Views.View;
using Context = Android.Content.Context;
using Google.Android.Material.TextField;

namespace MelriFen.Android.Controls;

public class FilledFloatingEditText : LinearLayout, global::Android.Text.ITextWatcher, INotifyPropertyChanged
{
    #region Constants

    /// <summary>
    /// Shared by both hint animators.
    /// </summary>
    private const int HintAnimationDuration = 100; //  in milliseconds
    /// <summary>
    /// Applied through the animated "TextSize" property, which reaches TextView.setTextSize(float);
    /// that method reads the value as sp.
    /// </summary>
    private const float HintShrinkedDefaultTextSize = 13.0f;
    private const float HintExpandedDefaultTextSize = 17.0f;

    #endregion

    #region Fields

    private TextView _hintTextView;
    private TextView _supportingTextView;
    private EditText _valueEditText;
    private ImageButton _clearButton;
    private ConstraintLayout _editTextContainer;

    private ObjectAnimator _hintShrinkAnimator;
    private ObjectAnimator _hintExpandAnimator;

    /// <summary>
    /// Flipped as soon as an animation is queued, not when it ends, so a second request for the
    /// same state right away is ignored.
    /// </summary>
    private bool _isHintShrinked;

    /// <summary>
    /// Hex strings parsed by Color.ParseColor at each use, filled once at the start of Initialize.
    /// </summary>
    string _orangeDarkColorCode;
    string _orangeLightestColorCode;
    string _grayscaleBaseColorCode;
    string _grayscaleLightColorCode;
    string _grayscaleLighterColorCode;
    string _grayscaleDarkestColorCode;
    string _grayscaleLightestColorCode;

    #endregion

    #region Initialization

    /// <summary>
    /// Each constructor passes its style arguments to Initialize, with zero for any the base
    /// overload lacks.
    /// </summary>
    public FilledFloatingEditText(Context context)
        : base(context)
    {
        Initialize(context, null, 0, 0);
    }

    public FilledFloatingEditText(Context context, IAttributeSet attrs)
        : base(context, attrs)
    {
        Initialize(context, attrs, 0, 0);
    }

    public FilledFloatingEditText(Context context, IAttributeSet attrs, int defStyleAttr)
        : base(context, attrs, defStyleAttr)
    {
        Initialize(context, attrs, defStyleAttr, 0);
    }

    public FilledFloatingEditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
        : base(context, attrs, defStyleAttr, defStyleRes)
    {
        Initialize(context, attrs, defStyleAttr, defStyleRes);
    }

    #endregion

    #region Public Properties

    public string Text
    {
        get => _valueEditText?.Text;
        set
        {
            if (_valueEditText == null)
            {
                return;
            }

            // Assigning Text runs AfterTextChanged synchronously. While unfocused, that method
            // only expands the hint for empty text, so the non-empty case is shrunk below.
            _valueEditText.Text = value;
            if (!string.IsNullOrEmpty(_valueEditText.Text))
            {
                AnimateHintShrink();
            }
        }
    }

    /// <summary>
    /// SetFilters replaces the whole filter array, so earlier filters are dropped; for example,
    /// SetMaxLength(10) leaves only a 10-character limit.
    /// </summary>
    public void SetMaxLength(int length) => _valueEditText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(length) });

    public string Hint
    {
        get => _hintTextView?.Text;
        set
        {
            if (_hintTextView == null)
            {
                return;
            }

            _hintTextView.Text = value;
        }
    }

    public string SupportingText
    {
        get => _supportingTextView?.Text;
        set
        {
            if (_supportingTextView == null)
            {
                return;
            }

            _supportingTextView.Text = value;
            // Gone rather than Invisible, so an empty supporting text takes no space in the
            // layout.
            _supportingTextView.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>
    /// Raised by the focus handler only when the inner edit text gains focus.
    /// </summary>
    public EventHandler OnFocused { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Focus is reported for the inner edit text, not for this layout.
    /// </summary>
    public override bool HasFocus => _valueEditText.HasFocus;
    /// <summary>
    /// While false, the focus handler leaves the container tint alone, so the error tint from
    /// SetValid survives focus changes.
    /// </summary>
    private bool _isValid = true;
    /// <summary>
    /// Read by SetValid to choose between the normal and the dimmed text colors.
    /// </summary>
    private bool _isEnabled = true;

    public override bool Enabled
    {
        get => base.Enabled;
        set 
        {
            // Recolors and blocks focus on the child views before the base state is updated.
            SetViewEnabled(value);
            base.Enabled = value;
        }
    }

    /// <summary>
    /// Declared without override and with a void return, so it hides View.RequestFocus; a call
    /// through a View reference reaches the base method instead.
    /// </summary>
    public void RequestFocus()
    {
        FocusEditText();
    }

    public void SetInputType(global::Android.Text.InputTypes type)
    {
        _valueEditText.InputType = type;
    }

    #endregion

    #region Private Methods


    public void AfterTextChanged(global::Android.Text.IEditable s)
    {
        // Raised before the null check, on every edit, whether it came from the user or from code.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));

        if (_valueEditText == null)
        {
            return;
        }

        // When unfocused, only an empty value matters: it drops the hint back, for example after
        // Text is set to "" from code.
        if (!_valueEditText.HasFocus)
        {
            if (string.IsNullOrEmpty(s.ToString()))
            {
                AnimateHintExpand();
            }

            return;
        }

        // When focused, the clear button follows the value: deleting the last character hides it,
        // but the hint stays shrunk until focus is lost.
        if (string.IsNullOrEmpty(s.ToString()))
        {
            HideClearButton();
        }
        else
        {
            ShowClearButton();
        }
    }

    /// <summary>
    /// ITextWatcher requires this method; all handling is in AfterTextChanged.
    /// </summary>
    public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
    {

    }

    public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
    {

    }

    private void Initialize(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
    {
        // Each code falls back to the literal only when Resources is null.
        this._orangeDarkColorCode = GetColorCode(Resource.Color.orange_dark, "#D73D0F");
        this._orangeLightestColorCode = GetColorCode(Resource.Color.orange_lightest, "#FEEDE8");
        this._grayscaleBaseColorCode = GetColorCode(Resource.Color.grayscale_base, "#888888");
        this._grayscaleLightColorCode = GetColorCode(Resource.Color.grayscale_light, "#B8B8B8");
        this._grayscaleDarkestColorCode = GetColorCode(Resource.Color.grayscale_darkest, "#0A0A0A");
        this._grayscaleLighterColorCode = GetColorCode(Resource.Color.grayscale_lighter, "#E1E1E1");
        this._grayscaleLightestColorCode = GetColorCode(Resource.Color.grayscale_lightest, "#FAF9FA");

        // Inflate attaches the layout to this view, so rootView is this control.
        var rootView = Inflate(context, Resource.Layout.FilledFloatingEditText, this);


        _hintTextView = rootView.FindViewById<TextView>(Resource.Id.hint_text_view);
        _valueEditText = rootView.FindViewById<EditText>(Resource.Id.value_edit_text);
        // A fresh id keeps two instances in one hierarchy from sharing the layout's id for the
        // inner edit text.
        _valueEditText.Id = GenerateViewId();
        _clearButton = rootView.FindViewById<ImageButton>(Resource.Id.clear_button);
        _supportingTextView = rootView.FindViewById<TextView>(Resource.Id.supporting_text_view);
        _editTextContainer = rootView.FindViewById<ConstraintLayout>(Resource.Id.edit_text_container);

        // Registered before the XML text is assigned, so that assignment also runs
        // AfterTextChanged.
        _valueEditText.AddTextChangedListener(this);

        if (attrs != null)
        {
            var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.FilledFloatingEditText, defStyleAttr, defStyleRes);

            _hintTextView.Text = typedArray.GetString(Resource.Styleable.FilledFloatingEditText_android_hint);
            _valueEditText.Text = typedArray.GetString(Resource.Styleable.FilledFloatingEditText_android_text);
            _supportingTextView.Text = typedArray.GetString(Resource.Styleable.FilledFloatingEditText_supportingText);
        }

        // AfterTextChanged never shrinks the hint, so initial text from XML needs this explicit
        // shrink.
        if (!string.IsNullOrEmpty(_valueEditText.Text))
        {
            AnimateHintShrink();
        }

        // Tapping the hint or the container focuses the edit text and opens the keyboard.
        _hintTextView.Click += (_, __) =>
        {
            FocusEditText();
        };

        _editTextContainer.Click += (_, __) =>
        {
            FocusEditText();
        };

        _valueEditText.FocusChange += (_, e) =>
        {
            FocusChanged?.Invoke(this, e.HasFocus);
            if (_valueEditText.HasFocus)
            {
                // Places the cursor after the existing text.
                _valueEditText.SetSelection(_valueEditText.Text?.Length ?? 0);

                if (_isValid)
                {
                    _editTextContainer.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor("#E1E1E1"));
                }

                OnFocused?.Invoke(this, EventArgs.Empty);

                if (!string.IsNullOrEmpty(_valueEditText.Text))
                {
                    ShowClearButton();
                }

                // The hint shrinks on focus even when the value is empty, which clears room for
                // typing.
                AnimateHintShrink();
            }
            else
            {
                if (_isValid)
                {
                    _editTextContainer.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor("#FAF9FA"));
                }

                HideClearButton();

                // The hint returns to its expanded state only when the field is empty; otherwise
                // it stays above the text.
                if (string.IsNullOrEmpty(_valueEditText.Text))
                {
                    AnimateHintExpand();
                }
            }
        };

        _clearButton.Click += (_, __) =>
        {
            // Runs AfterTextChanged with an empty value, which hides the clear button while the
            // field is focused.
            _valueEditText.Text = string.Empty;
        };
    }

    #endregion

    private void FocusEditText()
    {
        // Without MainView.Instance, even RequestFocus is skipped, so nothing happens.
        if (MainView.Instance == null)
        {
            return;
        }

        _valueEditText?.RequestFocus();

        if (MainView.Instance.GetSystemService(Context.InputMethodService) is global::Android.Views.InputMethods.InputMethodManager inputMethodManager)
        {
            // Forced asks the input method manager to show the keyboard even when it would not do
            // so on its own.
            inputMethodManager.ShowSoftInput(_valueEditText, global::Android.Views.InputMethods.ShowFlags.Forced);
        }
    }

    /// <summary>
    /// When valid, the container tint follows the current focus and the text colors follow
    /// _isEnabled. When invalid, the error colors are applied whatever the focus or enabled state.
    /// </summary>
    public void SetValid(bool isValid)
    {
        _isValid = isValid;

        if (isValid)
        {
            _editTextContainer.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_valueEditText.HasFocus ? _grayscaleLighterColorCode : _grayscaleLightestColorCode));
            _hintTextView.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_isEnabled ? _grayscaleBaseColorCode : _grayscaleLightColorCode)));
            _valueEditText.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_isEnabled ? _grayscaleDarkestColorCode : _grayscaleLightColorCode)));
        }
        else
        {
            _hintTextView.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_orangeDarkColorCode)));
            _valueEditText.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_orangeDarkColorCode)));
            _editTextContainer.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(_orangeLightestColorCode));
        }
    }

    private string GetColorCode(int resourceId, string defaultColorCode)
    {
        // A color resource is read as a string and parsed later with Color.ParseColor.
        return Resources?.GetString(resourceId) ?? defaultColorCode;
    }

    private void SetViewEnabled(bool isEnabled)
    {
        _isEnabled = isEnabled;

        // Overwrites any error colors set by SetValid(false); _isValid itself stays unchanged.
        _hintTextView.SetTextColor
            (global::Android.Content.Res.ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor(isEnabled ? _grayscaleBaseColorCode : _grayscaleLightColorCode)));

        _valueEditText.SetTextColor(global::Android.Content.Res.ColorStateList.ValueOf
            (global::Android.Graphics.Color.ParseColor(isEnabled ? _grayscaleDarkestColorCode : _grayscaleLightColorCode)));

        _editTextContainer.Clickable = isEnabled;
        _valueEditText.Clickable = isEnabled;
        _valueEditText.Focusable = isEnabled;
        _valueEditText.FocusableInTouchMode = isEnabled;
    }

    private void HideClearButton()
    {
        // Skips a redundant visibility change.
        if (_clearButton == null || _clearButton.Visibility == ViewStates.Gone)
        {
            return;
        }

        _clearButton.Visibility = ViewStates.Gone;
    }

    private void ShowClearButton()
    {
        if (_clearButton == null || _clearButton.Visibility == ViewStates.Visible)
        {
            return;
        }

        _clearButton.Visibility = ViewStates.Visible;
    }

    private void AnimateHintShrink()
    {
        if (_isHintShrinked)
        {
            return;
        }

        // Built on first use, then reused for later shrinks.
        _hintShrinkAnimator ??= GetHintShrinkAnimator(_hintTextView);
        _hintTextView.ClearAnimation();
        // Start is posted to the main thread, so it runs after this method returns, while the flag
        // below is already set.
        MainThread.BeginInvokeOnMainThread(() => _hintShrinkAnimator.Start());
        _isHintShrinked = true;
    }

    private void AnimateHintExpand()
    {
        if (!_isHintShrinked)
        {
            return;
        }

        _hintExpandAnimator ??= GetHintExpandAnimator(_hintTextView);
        _hintTextView.ClearAnimation();
        MainThread.BeginInvokeOnMainThread(() => _hintExpandAnimator.Start());
        _isHintShrinked = false;
    }

    private ObjectAnimator GetHintShrinkAnimator(TextView hintTextView)
    {
        // Moves the hint up from its resting place by 10 sp converted to pixels, while shrinking
        // its text size from the expanded size to the shrunk size.
        var translationProperty =
            PropertyValuesHolder.OfFloat("TranslationY",
                0,
                DensityHelper.SpToPx(-10, Context));

        var textSizeProperty =
            PropertyValuesHolder.OfFloat("TextSize",
                HintExpandedDefaultTextSize,
                HintShrinkedDefaultTextSize);

        var animator =
            ObjectAnimator.OfPropertyValuesHolder(hintTextView,
                textSizeProperty, translationProperty);

        animator.SetDuration(HintAnimationDuration);

        return animator;
    }

    private ObjectAnimator GetHintExpandAnimator(TextView hintTextView)
    {
        // The exact reverse of the shrink animator: it moves the hint back to zero offset and
        // restores the expanded text size.
        var translationProperty =
            PropertyValuesHolder.OfFloat("TranslationY",
                DensityHelper.SpToPx(-10, Context),
                0);

        var textSizeProperty =
            PropertyValuesHolder.OfFloat("TextSize",
                HintShrinkedDefaultTextSize,
                HintExpandedDefaultTextSize);

        var animator =
            ObjectAnimator.OfPropertyValuesHolder(hintTextView,
                textSizeProperty, translationProperty);

        animator.SetDuration(HintAnimationDuration);

        return animator;
    }

    /// <summary>
    /// Raised only with the Text property name.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Carries the new focus state of the inner edit text.
    /// </summary>
    public event EventHandler<bool> FocusChanged;
}
