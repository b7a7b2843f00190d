/*
 * Shows an alert popover state. After the base layout is inflated, it fills a title and message
 * from the IAlertPopover data and appends one button per action below the layout's own children.
 * It then subscribes to the view model's PropertyChanged and, matching on the interface's property
 * names, refreshes the title, refreshes the message and its visibility, or rebuilds the buttons.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Android.Views.Popover.States;

public sealed class StatefulPopoverAlertView : BaseStatefulPopoverStateView
{
    private readonly IAlertPopover _alertPopoverProperties;
    private readonly BaseStatefulPopoverViewModel _viewModel;
    /// <summary>
    /// Number of children the inflated layout had before any buttons were added; ConfigureButtons
    /// treats every child past this index as a button.
    /// </summary>
    private int _initalChildViewsCount;

    public StatefulPopoverAlertView(Context context, BaseStatefulPopoverViewModel viewModel, IAlertPopover alertPopoverProperties)
        : base(context, Resource.Layout.StatefulPopoverAlert)
    {
        _viewModel = viewModel;
        _alertPopoverProperties = alertPopoverProperties;
    }

    protected override void Initialize()
    {
        base.Initialize();
        // Must be read after base.Initialize inflates the layout and before ConfigureButtons adds
        // anything, or the buttons would be counted as layout content.
        _initalChildViewsCount = ChildCount;
        ConfigureButtons();
        var titleTextView = FindViewById<TextView>(Resource.Id.stateful_popover_alert_title);
        var messageTextView = FindViewById<TextView>(Resource.Id.stateful_popover_alert_message);
        // A null or empty message hides the view with Gone, so it takes no space in the vertical
        // layout.
        messageTextView.Visibility = string.IsNullOrEmpty(_alertPopoverProperties.AlertMessage)
            ? ViewStates.Gone
            : ViewStates.Visible;
        titleTextView.Text = _alertPopoverProperties.AlertTitle;
        messageTextView.Text = _alertPopoverProperties.AlertMessage;

        _viewModel.PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(IAlertPopover.AlertTitle):
                    titleTextView.Text = _alertPopoverProperties.AlertTitle;
                    break;
                case nameof(IAlertPopover.AlertMessage):
                    messageTextView.Text = _alertPopoverProperties.AlertMessage;
                    messageTextView.Visibility = string.IsNullOrEmpty(_alertPopoverProperties.AlertMessage)
                        ? ViewStates.Gone
                        : ViewStates.Visible;
                    break;
                case nameof(IAlertPopover.AlertActionButtons):
                    ConfigureButtons();
                    break;
            }
        };
    }

    private void ConfigureButtons()
    {
        // Removes the buttons from a previous build so that a changed button list replaces them
        // rather than adding to them; on the first call there is nothing past the count.
        if (ChildCount > _initalChildViewsCount)
            RemoveViews(_initalChildViewsCount, ChildCount - _initalChildViewsCount);

        if (_alertPopoverProperties.AlertActionButtons is null)
            return;

        for (var i = 0; i < _alertPopoverProperties.AlertActionButtons.Count; i++)
        {
            var button = _alertPopoverProperties.AlertActionButtons[i];
            var isFirst = i == 0;
            var isLast = i == _alertPopoverProperties.AlertActionButtons.Count - 1;
            var buttonView = GetActionButton(button.ActionType, isFirst, isLast);
            buttonView.Text = button.Title;
            buttonView.Click += async (_, _) =>
                await (button.Command?.ExecuteAsync() ?? Task.CompletedTask);

            AddView(buttonView);
        }
    }
}
