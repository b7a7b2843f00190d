/*
 * Shows one carpool chat conversation and its message composer. The input, send button and
 * progress bars are bound to the view model. Messages reach the view through the
 * ChatMessagesUpdated event and are appended as views built in code: a bubble or event item, then
 * a time line. Scrolling works as a hand-off: AddChatMessages sets _planScrollDown if the user was
 * at the bottom, the scroll view's next LayoutChange calls ScrollDown, and ScrollDown clears the
 * flag. When the message field grows, the scroll view gets matching bottom padding.
 */
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Collections.Generic;

namespace MelriFen.Android.Views.Carpool.Chat
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.enter_from_right, ExitAnimation = Resource.Animation.exit_to_left, PopEnterAnimation = Resource.Animation.enter_from_left, PopExitAnimation = Resource.Animation.exit_to_right)]
    public class CarpoolChatView : BaseFragment<CarpoolChatViewModel>
    {
        /// <summary>
        /// Newly added views have no height until laid out, so the scroll is deferred to the next
        /// LayoutChange instead of happening inside AddChatMessages.
        /// </summary>
        private bool _planScrollDown = false;
        private LinearLayout _noChatsWrapper;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            
            var view = this.BindingInflate(Resource.Layout.fragment_carpool_chat, null);

            SetupNavigationBar(
                view, 
                2131361974, 
                Resource.Id.navigationBar, 
                ViewModel.Name, 
                2131361972,
                false
            );

            var scrollView = view.FindViewById<NestedScrollView>(Resource.Id.scroll_view);
            AndroidX.Core.View.ViewCompat.SetNestedScrollingEnabled(scrollView, false);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CarpoolChatView, CarpoolChatViewModel>();

            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.carpool_chat_list_progress);
            set.Bind(progressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();
            var message = View.FindViewById<EditText>(Resource.Id.message);
            set.Bind(message).For(t => t.Text).To(vm => vm.Message);
            // The chat name fills the placeholder in the translated hint format string.
            message.Hint = string.Format("CarpoolChatViewModel.WriteToPlaceholder".GetTranslated(), ViewModel.Name);
            var sendMessageButton = View.FindViewById<ImageButton>(Resource.Id.send_message_button);
            set.Bind(sendMessageButton).For(t => t.BindClick()).To(vm => vm.SendMessageCommand);
            set.Bind(sendMessageButton).For(t => t.Visibility).To(vm => vm.IsSendingMessage).WithConversion<BooleanToVisibiltyValueConverter>(true);
            var noMessagesLabel = View.FindViewById<TextView>(Resource.Id.no_chats_label);
            set.Bind(noMessagesLabel).For(t => t.Text).ToFlyLocalizationId("NoMessages");
            var sendMessageProgress = View.FindViewById<ProgressBar>(Resource.Id.send_message_progress);
            set.Bind(sendMessageProgress).For(t => t.Visibility).To(vm => vm.IsSendingMessage).WithConversion<BooleanToVisibiltyValueConverter>();

            _noChatsWrapper = View.FindViewById<LinearLayout>(Resource.Id.carpool_no_chats_wrapper);
            _noChatsWrapper.Visibility = ViewStates.Gone;
            // A named method is used so OnDestroyView can remove the same handler.
            ViewModel.ChatMessagesUpdated += OnChatMessagesUpdated;
            ViewModel.PropertyChanged += (s, a) => 
            {
                if (a.PropertyName == nameof(ViewModel.CanSendMessage)) 
                {
                    // The icon is looked up by name among the app package's mipmap resources each
                    // time CanSendMessage changes.
                    sendMessageButton.SetImageResource(sendMessageButton.Context.Resources.GetIdentifier(ViewModel.CanSendMessage ? "leading_icon_orange" : "leading_icon", "mipmap", sendMessageButton.Context.PackageName));
                }
            };

            set.Apply();

            var scrollView = View.FindViewById<NestedScrollView>(Resource.Id.scroll_view);
            scrollView.LayoutChange += (s, a) => 
            {
                // Scrolls when the scroll view's bottom edge moved, such as a resize, or when
                // AddChatMessages planned a scroll.
                if (a.Bottom != a.OldBottom || _planScrollDown)
                {
                    ScrollDown(scrollView);
                }
            };
            // Captured by the lambda below. It keeps the first measured height of the message
            // field as the baseline for later growth.
            int height = 0;
            message.LayoutChange += (s, a) => 
            {
                if (a.Bottom != a.OldBottom)
                {
                    int newHeight = message.Bottom - message.Top;
                    if (height == 0) 
                    {
                        height = newHeight;
                    }

                    // With a baseline of 120px, a field grown to 180px gives 60px of bottom
                    // padding. Shrinking back to 120px resets it to 0.
                    int missingHeight = newHeight - height;
                    // Measured before the padding changes, so it reflects the position the user
                    // had before the field resized.
                    var isScrolledDown = IsScrolledDown(scrollView);

                    scrollView.SetPadding(0, 0, 0, missingHeight);

                    if (isScrolledDown) 
                    {
                        ScrollDown(scrollView);
                    }
                }
            };
        }

        public override void OnDestroyView()
        {
            HideKeyboard();
            ViewModel.ChatMessagesUpdated -= OnChatMessagesUpdated;
            base.OnDestroyView();
        }

        private void OnChatMessagesUpdated(object sender, List<CarpoolChatMessageItemDto> a)
        {
            // UI views may only be touched on the main thread. By the time the action runs, the
            // fragment's view may already be destroyed, which is why View is checked.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => {
                if (View == null)
                {
                    return;
                }
                AddChatMessages(a);
                ToggleNoChatWrapperView();
            });
        }

        private void AddChatMessages(List<CarpoolChatMessageItemDto> messages) 
        {
            // An empty batch leaves the views and _planScrollDown unchanged. The caller still
            // re-evaluates the empty-state panel afterwards.
            if (messages.Count == 0) 
            {
                return;
            }

            var scrollView = View.FindViewById<NestedScrollView>(Resource.Id.scroll_view);
            // Taken before any new view is added, so it describes what the user was looking at.
            var isScrolledDown = IsScrolledDown(scrollView);
            var parent = View.FindViewById<LinearLayout>(Resource.Id.carpool_messages_wrapper);

            foreach (var item in messages) 
            {
                if (item.EventType == CarpoolChatEventType.Message)
                {
                    AddChatMessage(parent, item);
                }
                else
                {
                    AddEventItem(parent, item);
                } 
                // Every item, message or event, is followed by its time line, which AddTime skips
                // when SentAt is missing.
                AddTime(parent, item);
            }

            if (isScrolledDown) 
            {
                _planScrollDown = true;
            }
        }

        private bool IsScrolledDown(NestedScrollView scrollView) 
        {
            var paddingInPx = DensityHelper.DpToPx(12, scrollView.Context);
            // The last child of the scroll view is treated as its content.
            var child = scrollView.GetChildAt(scrollView.ChildCount - 1);
            // The left side is how far the content extends below the visible area. For example,
            // child.Bottom 2000, Height 800 and ScrollY 1150 leave 50px hidden. With a 16px margin
            // and 12dp converting to 24px, the limit is 40, so this is not scrolled down.
            return child.Bottom - (scrollView.Height + scrollView.ScrollY) <= (child.LayoutParameters as ViewGroup.MarginLayoutParams).BottomMargin + paddingInPx;
        }

        private void ScrollDown(NestedScrollView scrollView) 
        {
            var child = scrollView.GetChildAt(scrollView.ChildCount - 1);
            int bottom = child.Bottom + scrollView.PaddingBottom;
            int sy = scrollView.ScrollY;
            int sh = scrollView.Height;
            // The scroll target includes the scroll view's bottom padding and the child's bottom
            // margin. For example, Bottom 2000 plus padding 60, minus ScrollY 1000 plus Height
            // 800, plus margin 16, gives a scroll of 276px.
            int scrollDelta = bottom - (sy + sh) + (child.LayoutParameters as ViewGroup.MarginLayoutParams).BottomMargin;
            scrollView.SmoothScrollBy(0, scrollDelta, 200);
            // Clearing the flag stops later layout changes from scrolling, unless the bottom edge
            // itself moves.
            _planScrollDown = false;
        }

        private void AddChatMessage(LinearLayout parent, CarpoolChatMessageItemDto item) 
        {
            var wrapper = new RelativeLayout(parent.Context);
            var wrapperParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            wrapperParams.Gravity = GravityFlags.Right;
            wrapper.LayoutParameters = wrapperParams;
            var chatMessage = new TextView(parent.Context);
            chatMessage.Text = item.Message;
            chatMessage.SetTextSize(ComplexUnitType.Dip, 14);
            chatMessage.SetLineSpacing(DensityHelper.DpToPx(7f, parent.Context), 1);
            var messageParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            // Only items after the first get a 16dp top gap, so the first sits flush at the top.
            if (parent.ChildCount != 0) 
            {
                messageParams.TopMargin = DensityHelper.DpToPx(16, parent.Context);
            }
            // Own messages align to the right with 32dp on the left and 16dp on the right. Others
            // get the mirrored margins and stay on the left.
            if (item.YouAreAuthor)
            {
                chatMessage.SetBackgroundColor(Color.ParseColor(Resources.GetString(Resource.Color.color_background_orange_pale)));
                messageParams.LeftMargin = DensityHelper.DpToPx(32, parent.Context);
                messageParams.RightMargin = DensityHelper.DpToPx(16, parent.Context);
                messageParams.AddRule(LayoutRules.AlignParentRight);
                chatMessage.TextAlignment = TextAlignment.Gravity;
                chatMessage.Gravity = GravityFlags.Right;
                chatMessage.SetBackgroundResource(Resource.Drawable.conversation_bubble);
            }
            else
            {
                chatMessage.SetBackgroundColor(Color.ParseColor(Resources.GetString(Resource.Color.color_background_white)));
                messageParams.LeftMargin = DensityHelper.DpToPx(16, parent.Context);
                messageParams.RightMargin = DensityHelper.DpToPx(32, parent.Context);
                chatMessage.SetBackgroundResource(Resource.Drawable.opponent_bubble);
            }
            chatMessage.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.color_dark_grey_text)));
            chatMessage.LayoutParameters = messageParams;
            wrapper.AddView(chatMessage);
            parent.AddView(wrapper);
        }

        private void AddEventItem(LinearLayout parent, CarpoolChatMessageItemDto item) 
        {
            var eventItem = new CarpoolChatEventItem(View.Context);
            var param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            if (parent.ChildCount != 0) 
            {
                param.TopMargin = DensityHelper.DpToPx(16, parent.Context);
            }
            // Events you authored are pushed toward the right with an 80dp left margin. Others are
            // mirrored with 80dp on the right.
            param.LeftMargin = DensityHelper.DpToPx(item.YouAreAuthor ? 80 : 16, parent.Context);
            param.RightMargin = DensityHelper.DpToPx(item.YouAreAuthor ? 16 : 80, parent.Context);
            eventItem.LayoutParameters = param;

            // The event view receives both the item and the view model.
            eventItem.UpdateData(item, ViewModel);

            parent.AddView(eventItem);
        }

        private void AddTime(LinearLayout parent, CarpoolChatMessageItemDto item)
        {
            if (!item.SentAt.HasValue)
            {
                return;
            }

            var time = new TextView(parent.Context);
            time.Text = item.SentAt.Value.GetCarpoolChatTimeFormat();
            time.SetTextSize(ComplexUnitType.Dip, 13);
            time.SetLineSpacing(DensityHelper.DpToPx(7f, parent.Context), 1);
            if (item.YouAreAuthor) 
            {
                time.TextAlignment = TextAlignment.ViewEnd;
            }
            // The time line has a fixed 20dp height, sitting 8dp below its item.
            var param = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DensityHelper.DpToPx(20, parent.Context));
            param.TopMargin = DensityHelper.DpToPx(8, parent.Context);
            param.LeftMargin = DensityHelper.DpToPx(16, parent.Context);
            param.RightMargin = DensityHelper.DpToPx(16, parent.Context);
            time.LayoutParameters = param;
            time.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.color_text)));
            parent.AddView(time);
        }

        private void ToggleNoChatWrapperView()
        {
            try
            {
                if (ViewModel.IsLoading)
                {
                    return;
                }

                var parent = View.FindViewById<LinearLayout>(Resource.Id.carpool_messages_wrapper);
                // Visibility follows the number of views actually added to the messages wrapper,
                // not the view model's data. Once anything has been appended, the panel stays
                // hidden.
                _noChatsWrapper.Visibility = parent.ChildCount > 0 ? ViewStates.Gone : ViewStates.Visible;
            }
            catch (Exception ex)
            {
                // Any exception here is logged with its message and the method name, and is not
                // rethrown.
                Logger.Error(ex.Message, nameof(ToggleNoChatWrapperView));
            }
        }
    }
}
