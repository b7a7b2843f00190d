/*
 * Shows an error popover state. It fills a title and message from IErrorPopover, limits the error
 * Lottie animation to its first frames and appends one button per action after the inflated
 * layout's children. View-model PropertyChanged events, matched by the interface's property names,
 * update the texts or rebuild the buttons. PlayAnimations restarts the animation from the start,
 * while StopAnimations keeps the base no-op.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Com.Airbnb.Lottie;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Android.Views.Popover.States;

public class StatefulPopoverErrorView : BaseStatefulPopoverStateView
{
    private const int ErrorAnimationMaxFrame = 20;
    private readonly IErrorPopover _errorPopoverProperties;
    private readonly BaseStatefulPopoverViewModel _viewModel;
    private LottieAnimationView _errorAnimation;
    private int _initalChildViewsCount;

    public StatefulPopoverErrorView(Context context, BaseStatefulPopoverViewModel viewModel, IErrorPopover errorPopoverProperties)
        : base(context, Resource.Layout.StatefulPopoverError)
    {
        _viewModel = viewModel;
        _errorPopoverProperties = errorPopoverProperties;
    }

    public override void PlayAnimations()
    {
        // Relies on Initialize having run, since _errorAnimation is only assigned in
        // ConfigureAnimations; setting Progress to 0 rewinds it so each call plays from frame 0.
        _errorAnimation.Progress = 0f;
        _errorAnimation.PlayAnimation();
    }

    protected override void Initialize()
    {
        base.Initialize();
        // Captured before ConfigureAnimations and ConfigureButtons, so the count covers only the
        // inflated layout children; buttons added later sit past this index and are what
        // ConfigureButtons removes.
        _initalChildViewsCount = ChildCount;
        ConfigureAnimations();
        ConfigureButtons();
        var titleTextView = FindViewById<TextView>(Resource.Id.stateful_popover_error_title);
        var messageTextView = FindViewById<TextView>(Resource.Id.stateful_popover_error_message);
        titleTextView.Text = _errorPopoverProperties.ErrorTitle;
        messageTextView.Text = _errorPopoverProperties.ErrorMessage;

        _viewModel.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(IErrorPopover.ErrorTitle):
                    titleTextView.Text = _errorPopoverProperties.ErrorTitle;
                    break;
                case nameof(IErrorPopover.ErrorMessage):
                    messageTextView.Text = _errorPopoverProperties.ErrorMessage;
                    break;
                case nameof(IErrorPopover.ErrorActionButtons):
                    ConfigureButtons();
                    break;
            }
        };
    }

    private void ConfigureButtons()
    {
        if (ChildCount > _initalChildViewsCount)
            RemoveViews(_initalChildViewsCount, ChildCount - _initalChildViewsCount);

        if (_errorPopoverProperties.ErrorActionButtons is null)
            return;

        for (var i = 0; i < _errorPopoverProperties.ErrorActionButtons.Count; i++)
        {
            var button = _errorPopoverProperties.ErrorActionButtons[i];
            var isFirst = i == 0;
            var isLast = i == _errorPopoverProperties.ErrorActionButtons.Count - 1;
            var buttonView = GetActionButton(button.ActionType, isFirst, isLast);
            buttonView.Text = button.Title;
            // A new button variable is captured on each loop iteration, so each click runs its own
            // action's Command; a null Command completes without doing anything.
            buttonView.Click += async (_, _) =>
                await (button.Command?.ExecuteAsync() ?? Task.CompletedTask);

            AddView(buttonView);
        }
    }

    private void ConfigureAnimations()
    {
        _errorAnimation = FindViewById<LottieAnimationView>(Resource.Id.stateful_popover_error_animation);
        _errorAnimation.SetMinAndMaxFrame(0, ErrorAnimationMaxFrame);
    }
}
