/*
 * Holds one story's pages for the story view and passes app background and foreground changes on
 * to it as plain events. Prepare keeps the navigation parameter. Initialize subscribes to the
 * state machine and ViewDestroy unsubscribes, so the handler is attached only while the view
 * exists. Back closes the screen with the result true. LogLastStoryPageSeen reports to the event
 * tracker by id when one is set, and otherwise by type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.StateMachine;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc
{
    /// <summary>
    /// Full-screen story: its pages run one after another. Closing reports true to whoever asked
    /// for the story (NavParam's name), and the last page seen is tracked by story id or type.
    /// </summary>
    public class StoriesViewModel : BaseViewModel<StoriesViewModel.NavParam, bool>
    {
        private readonly IAppStateMachine _appStateMachine;
        /// <summary>
        /// Kept from Prepare so the tracking command can read Id and StoryType later. It is null
        /// until Prepare runs, and the command checks for that.
        /// </summary>
        private NavParam _navParam;

        public StoriesViewModel(IAppStateMachine appStateMachine)
        {
            _appStateMachine = appStateMachine;
            LogLastStoryPageSeen = new MvxCommand(LogLastStoryPageSeenBehavior);
        }

        public event EventHandler OnBackgroundEntered;

        public event EventHandler OnForegroundEntered;

        public string Title { get; private set; }

        public List<StoryPageViewModel> StoryViewModels { get; private set; }

        public IMvxCommand LogLastStoryPageSeen { get; }

        public override void Prepare(NavParam parameter)
        {
            _navParam = parameter;
            NameForNavResult = parameter.NameForNavResult;
            Title = parameter.StoryName;
            // The caller's page list is used as the same list object.
            StoryViewModels = parameter.Pages;
        }

        public override Task Initialize()
        {
            // Each Initialize adds a handler. Without the matching removal in ViewDestroy, the
            // state machine would keep a reference to this view model and keep calling it.
            _appStateMachine.StateChanged += AppStateMachine_StateChanged;
            return base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            _appStateMachine.StateChanged -= AppStateMachine_StateChanged;
            base.ViewDestroy(viewFinishing);
        }

        protected override Task BackCommandBehaviour()
        {
            // Back ends the story and hands true to the waiting caller.
            return CloseWithResult(true);
        }

        private void AppStateMachine_StateChanged(object sender, AppState state)
        {
            // Any other state raises neither event.
            if (state == AppState.Background)
            {
                OnBackgroundEntered?.Invoke(this, EventArgs.Empty);
            }
            else if (state == AppState.Foreground)
            {
                OnForegroundEntered?.Invoke(this, EventArgs.Empty);
            }
        }

        private void LogLastStoryPageSeenBehavior()
        {
            if (_navParam == null)
            {
                return;
            }

            // Id takes precedence when both are set. With neither set, nothing is logged.
            if (_navParam.IsStoryIdSet)
            {
                EventTracker.LastStoryPageSeen(_navParam.Id.Value);
            }
            else if (_navParam.IsStoryTypeSet)
            {
                EventTracker.LastStoryPageSeen(_navParam.StoryType.Value);
            }
        }

        public class NavParam
        {
            public NavParam(string nameForNavResult, string storyName, List<StoryPageViewModel> pages)
            {
                NameForNavResult = nameForNavResult;
                StoryName = storyName;
                Pages = pages;
            }

            public string NameForNavResult { get; }

            public string StoryName { get; }

            public List<StoryPageViewModel> Pages { get; }

            /// <summary>
            /// Id and StoryType are optional and are set after construction. Which of them is set
            /// decides which tracking call is made.
            /// </summary>
            public int? Id { get; set; }

            public StoryType? StoryType { get; set; }

            public bool IsStoryIdSet => Id.HasValue;

            public bool IsStoryTypeSet => StoryType.HasValue;
        }
    }
}
