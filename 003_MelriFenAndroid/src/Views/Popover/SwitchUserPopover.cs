/*
 * Lists accounts to switch to and switches between an item list and a progress indicator. Item
 * views are built whenever the view model raises a MyData change. The visible group changes
 * whenever it raises OnStateChanged. Each item's command runs ActionCommand, which completes the
 * task and dismisses the dialog.
 */
using System.Threading.Tasks;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using Android.App;
using Android.OS;
using Android.Transitions;
using Android.Views;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Profile.SwitchUser;
using MelriFen.Core.Extensions;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Popover
{
    /// <summary>
    /// Account switcher; the task is true when the personal account item is chosen, and the view swaps between
    /// item list and progress by state.
    /// </summary>
    public class SwitchUserPopover : BasePopover
    {
        /// <summary>
        /// Milliseconds, passed to AutoTransition.SetDuration.
        /// </summary>
        private const long TransitionAnimationDuration = 200;
        /// <summary>
        /// In dp, converted to pixels for each spacer.
        /// </summary>
        private const int SpaceBetweenItems = 8;
        private readonly TaskCompletionSource<bool> _dismissTcs;
        private Group _progressGroup;
        private ViewGroup _bottomSheetView;
        private Group _mainGroup;

        public SwitchUserPopover(Activity activity, SwitchUserPopoverViewModel viewModel, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.WideDialogAnimationStyle)
        {
            ViewModel = viewModel;
            _dismissTcs = dismissTcs;
            // Wraps ActionCommandBehavior. Each item's command calls it with the chosen item type.
            ActionCommand = new MvxCommand<SwitchUserItemType>(ActionCommandBehavior);
        }

        private void ActionCommandBehavior(SwitchUserItemType type)
        {
            // TrySetResult keeps the first result, so a repeated selection is ignored.
            _dismissTcs.TrySetResult(type == SwitchUserItemType.Personal);
            Dismiss();
        }

        public SwitchUserPopoverViewModel ViewModel { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.popover_switch_user);
            Initialize();
        }

        private MvxCommand<SwitchUserItemType> ActionCommand { get; set; }

        private void Initialize()
        {
            // Views are looked up after SetContentView, and the groups are cached for
            // AnimateStateChange.
            FindViewById<TextView>(Resource.Id.titleTextView).Text = "SwitchUserPopoverViewModel.Title".GetTranslated();
            var layout = FindViewById<LinearLayout>(Resource.Id.itemsLayout);
            _mainGroup = FindViewById<Group>(Resource.Id.mainItemsContainerGroup);
            _progressGroup = FindViewById<Group>(Resource.Id.progressIndicatorViewContainerGroup);
            _bottomSheetView = FindViewById<ViewGroup>(Resource.Id.bottomSheetView);

            // OnStateChanged carries the old state in Item1 and the new one in Item2.
            ViewModel.OnStateChanged += (_, ev) => AnimateStateChange(ev.Item1, ev.Item2);

            // Items are added only when a MyData property change is raised after this
            // subscription. Each such change adds one view per item to the layout.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.MyData))
                {
                    foreach (var item in ViewModel.MyData)
                    {
                        // Each item view is created with MainView.Instance rather than this
                        // dialog's context.
                        layout.AddView(new SwitchUserPopoverItemView(MainView.Instance, item,
                            new MvxCommand<SwitchUserItemType>((SwitchUserItemType type) =>
                            {
                                ActionCommand?.Execute(type);
                                Dismiss();
                            })));
                        // With more than one item, an 8 dp spacer follows every item, including
                        // the last. Two items give item, space, item, space; a single item gets no
                        // spacer.
                        if (ViewModel.MyData.Count > 1)
                        {
                            var space = new View(layout.Context);
                            space.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DensityHelper.DpToPx(SpaceBetweenItems, space.Context));
                            layout.AddView(space);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Every state other than Progress maps to the main group. A change between two such states
        /// sets that group Gone and then Visible, so it ends visible.
        /// </summary>
        private void AnimateStateChange(PopoverState oldState, PopoverState newState)
        {
            Group oldStateLayout = GetGroupForState(oldState);
            Group newStateLayout = GetGroupForState(newState);

            // Android.Transitions.TransitionManager animates the Group visibility changes below
            // over 200 ms.
            TransitionManager.BeginDelayedTransition(_bottomSheetView, new AutoTransition().SetDuration(TransitionAnimationDuration));
            oldStateLayout.Visibility = ViewStates.Gone;
            newStateLayout.Visibility = ViewStates.Visible;
        }

        private Group GetGroupForState(PopoverState state)
        {
            // Only Progress maps to the progress group; every other state shows the main items.
            if (state == PopoverState.Progress)
            {
                return _progressGroup;
            }

            return _mainGroup;
        }
    }
}
