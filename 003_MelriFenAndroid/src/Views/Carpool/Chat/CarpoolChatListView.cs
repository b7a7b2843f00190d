/*
 * Shows the list of carpool chats in a fragment. OnCreateView inflates the layout and sets up the
 * navigation bar. SetBindings reads View, so it must run after the view exists; it binds the
 * progress bar and label, builds one row per chat by hand, and then listens to the view model.
 * When Chats changes the rows are rebuilt, and when IsLoading changes the empty-state panel is
 * shown or hidden. The handler is kept in a field so OnDestroyView can detach the same delegate.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Carpool.Chat
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.enter_from_right, ExitAnimation = Resource.Animation.exit_to_left, PopEnterAnimation = Resource.Animation.enter_from_left, PopExitAnimation = Resource.Animation.exit_to_right)]
    public class CarpoolChatListView : BaseFragment<CarpoolChatListViewModel>
    {
        private LinearLayout _noChatsWrapper;
        /// <summary>
        /// Holds the exact delegate added to PropertyChanged, because a lambda can only be removed
        /// through the same reference. Without removal, the view model would keep calling into a
        /// destroyed view.
        /// </summary>
        private PropertyChangedEventHandler _viewModelPropertyChanged;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            var view = this.BindingInflate(Resource.Layout.fragment_carpool_chat_list, null);

            SetupNavigationBar(
                view, 
                2131361974, 
                Resource.Id.navigationBar, 
                "CarpoolChatListViewModel.Title".GetTranslated(), 
                2131361972,
                false
            );

            var scrollView = view.FindViewById<NestedScrollView>(Resource.Id.scroll_view);
            // Only the scroll view's own nested scrolling is turned off, so it does not hand its
            // scroll events to a scrolling parent.
            AndroidX.Core.View.ViewCompat.SetNestedScrollingEnabled(scrollView, false);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CarpoolChatListView, CarpoolChatListViewModel>();

            var noChatsLabel = View.FindViewById<TextView>(Resource.Id.no_chats_label);
            set.Bind(noChatsLabel).For(t => t.Text).ToFlyLocalizationId("NoChatsLabel");

            _noChatsWrapper = View.FindViewById<LinearLayout>(Resource.Id.carpool_no_chats_wrapper);

            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.carpool_chat_list_progress);
            set.Bind(progressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();
            
            // The empty-state panel starts hidden and is shown only when IsLoading is false and
            // HasActiveChats is false, so it does not flash while loading.
            _noChatsWrapper.Visibility = ViewStates.Gone;
            // Both updates run once with the current state before the handler is attached, so
            // chats or loading state already present in the view model still show.
            ToggleNoChatWrapperView();
            PopulateData();
            _viewModelPropertyChanged = (s, a) =>
            {
                if (a.PropertyName == nameof(ViewModel.IsLoading))
                {
                    ToggleNoChatWrapperView();
                }

                if (a.PropertyName == nameof(ViewModel.Chats))
                {
                    PopulateData();
                }
            };
            ViewModel.PropertyChanged += _viewModelPropertyChanged;

            set.Apply();
        }

        public override void OnDestroyView()
        {
            if (_viewModelPropertyChanged != null)
            {
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
                _viewModelPropertyChanged = null;
            }

            base.OnDestroyView();
        }

        private void PopulateData()
        {
            // Every call rebuilds all rows from scratch. RemoveAllViews keeps a second
            // PropertyChanged for Chats from adding duplicate rows.
            var wrapper = View.FindViewById<LinearLayout>(Resource.Id.carpool_chatrooms_wrapper);
            wrapper.RemoveAllViews();

            // A null or empty list leaves the wrapper empty. The empty-state panel is driven
            // separately by HasActiveChats.
            if (ViewModel.Chats == null || ViewModel.Chats.Count == 0) 
            {
                return;
            }

            for (var i = 0; i < ViewModel.Chats.Count; i++)
            {
                var chatView = new CarpoolChatListItemView(Context);
                // The last argument is true only for the final row; with 3 chats, only i == 2 gets
                // it.
                chatView.UpdateData(ViewModel.Chats[i].ChatName, ViewModel.Chats[i].HasUnreadMessage, i == (ViewModel.Chats.Count - 1));
                // The id is copied into a local declared inside the loop. In a C# for loop, i is
                // one shared variable, so a lambda that read Chats[i] would see the value i has
                // after the loop ends.
                var chatId = ViewModel.Chats[i].ChatId;
                chatView.Click += (s, a) => ViewModel.OpenChatCommand?.Execute(chatId);
                wrapper.AddView(chatView);
            }
        }

        private void ToggleNoChatWrapperView()
        {
            // While loading, the panel keeps its current visibility. The check runs again when
            // IsLoading flips back to false.
            if (ViewModel.IsLoading)
            {
                return;
            }

            _noChatsWrapper.Visibility = ViewModel.HasActiveChats ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
