/*
 * Renders one step of an account-completion list. It inflates its layout into itself, binds the
 * label text, icon path and click command to the step's view model, and colors the label and card
 * from two lookup tables keyed by the step's state. The caller hands in both tables, so many items
 * can share one styling scheme. Styling is applied once at construction and again whenever the
 * view model reports a change to State.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using AndroidX.CardView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.ItemViewModels;
using static Android.Views.View;

namespace MelriFen.Android.Views.UserAccount;

public class CompleteAccountStepItemView : MvxConstraintLayout
{
    private readonly CompleteAccountStepItemViewModel _viewModel;
    /// <summary>
    /// Typeface and text color for the step label per state, looked up with the current State on
    /// every refresh.
    /// </summary>
    private readonly Dictionary<CompleteAccountStepState, (Typeface typeface, Color textColor)> _mappedTextStyles;
    private readonly Dictionary<CompleteAccountStepState, Color> _mappedBgColors;
    public CompleteAccountStepItemView(Context context, CompleteAccountStepItemViewModel vm,  Dictionary<CompleteAccountStepState, (Typeface typeface, Color textColor)> mappedTextStyles,  Dictionary<CompleteAccountStepState, Color> mappedBgColors) : base(context, null)
    {
        // DataContext must be set before Initialize, because the binding set created there
        // resolves its paths against this view model.
        DataContext = _viewModel = vm;
        _mappedTextStyles = mappedTextStyles;
        _mappedBgColors = mappedBgColors;
        Initialize(context);
    }

    void Initialize(Context context)
    {
        View contentView = Inflate(context, Resource.Layout.item_complete_account_step, this);
        
        var set = this.CreateBindingSet<CompleteAccountStepItemView, CompleteAccountStepItemViewModel>();
        
        var stepLabel = contentView.FindViewById<TextView>(Resource.Id.voucher_label);
        
        set.Bind(stepLabel).For(t => t.Text).To(vm => vm.TranslatedTitle);
        // The item passes its own view model as the command parameter, so a command shared by
        // several items can tell which step was tapped.
        set.Bind(this).For(t => t.BindClick()).To(vm => vm.ClickCommand).CommandParameter(_viewModel);
        
        var cachedImage = contentView.FindViewById<CachedImage>(Resource.Id.icon);
        set.Bind(cachedImage).For(t => t.ImagePath).To(vm => vm.Icon);

        var itemBackground = contentView.FindViewById<CardView>(Resource.Id.card_view_container);
        
        // Styling is applied before subscribing, so the initial State shows without waiting for a
        // change event.
        UpdateTextStyle(stepLabel);
        UpdateBackground(itemBackground);
        
        _viewModel.PropertyChanged += (s, e) =>
        {
            // Only State changes restyle the item; the title and icon already follow through the
            // bindings above.
            if (e.PropertyName == nameof(CompleteAccountStepItemViewModel.State))
            {
                UpdateTextStyle(stepLabel);
                UpdateBackground(itemBackground);
            }
        };
        
        set.Apply();
    }

    private void UpdateTextStyle(TextView textView)
    {
        // A state missing from the map leaves the label's current typeface and color unchanged;
        // the background lookup behaves the same way.
        if (_mappedTextStyles.ContainsKey(_viewModel.State))
        {
            var mappedFont =_mappedTextStyles[_viewModel.State];
            textView.Typeface = mappedFont.typeface;
            textView.SetTextColor(mappedFont.textColor);
        }
    }
    
    private void UpdateBackground(CardView cardView)
    {
        if (_mappedBgColors.ContainsKey(_viewModel.State))
        {
            var mappedColor =_mappedBgColors[_viewModel.State];
            // The color is converted to its packed ARGB int, which is the form this CardView
            // overload takes.
            cardView.SetCardBackgroundColor((int)mappedColor);
        }
    }
}
