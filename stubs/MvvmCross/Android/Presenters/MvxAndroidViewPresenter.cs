// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the Android view presenter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Views.ViewPager;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter : IMvxViewPresenter
    {
    }

    /// <summary>
    /// Shows a view model as the view the views container names for it, the way the view's
    /// presentation attribute says (the view's IMvxOverridePresentationAttribute answer first;
    /// with none, an activity is shown as an activity and a fragment as a fragment of the current
    /// activity). All of it runs on the main thread; Show is done when it returns there.
    /// <list type="bullet">
    /// <item>Activity: an intent for the view type, with the view model kept under a key in its
    /// extras (ViewModelRequestBundleKey), is started from the current activity through
    /// Context.StartActivity; the device makes the activity and runs its life cycle, and the
    /// activity takes its view model in OnCreate.</item>
    /// <item>Fragment: the fragment, its view model set, replaces the fragments in the container
    /// FragmentContentId of the host activity (the current one when it shows
    /// ActivityHostViewModelType or none is named; else the host is started and the fragment is
    /// added once it is created), on the back stack when AddToBackStack says so.</item>
    /// <item>Page or tab: the fragment becomes a page of the host's view pager.</item>
    /// </list>
    /// Close finishes the activity that shows the view model, or takes its fragment away (popping
    /// the back stack down to it when it is on it).
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        public const string ViewModelRequestBundleKey = "MvxSubViewModelKey";

        private readonly List<KeyValuePair<Type, Action<FragmentActivity>>> _pendingFragments =
            new List<KeyValuePair<Type, Action<FragmentActivity>>>();
        private MvxApplicationCallbacksCurrentTopActivity _listenedTo;

        public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
            AndroidViewAssemblies = androidViewAssemblies?.ToList() ?? new List<Assembly>();
        }

        protected IReadOnlyList<Assembly> AndroidViewAssemblies { get; }

        protected virtual Activity CurrentActivity =>
            Mvx.IoCProvider.CanResolve<IMvxAndroidCurrentTopActivity>() ? Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity : null;

        protected virtual FragmentManager CurrentFragmentManager =>
            (CurrentActivity as FragmentActivity)?.SupportFragmentManager
            ?? throw new InvalidOperationException("The current activity has no fragment manager");

        protected IMvxViewsContainer ViewsContainer => Mvx.IoCProvider.Resolve<IMvxViewsContainer>();

        private MvxApplicationCallbacksCurrentTopActivity TopActivities =>
            Mvx.IoCProvider.CanResolve<IMvxAndroidCurrentTopActivity>()
                ? Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>() as MvxApplicationCallbacksCurrentTopActivity
                : null;

        private IEnumerable<Activity> LiveActivitiesTopFirst =>
            TopActivities?.Activities.Reverse() ?? (CurrentActivity != null ? new[] { CurrentActivity } : Enumerable.Empty<Activity>());

        public virtual Task<bool> Show(MvxViewModelRequest request) => OnMainThread(() => Task.FromResult(ShowNow(request)));

        public virtual Task<bool> Close(IMvxViewModel viewModel) => OnMainThread(() => CloseNow(viewModel));

        private static Task<bool> OnMainThread(Func<Task<bool>> work)
        {
            if (Looper.MainLooper.IsCurrentThread)
                return work();

            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            new Handler(Looper.MainLooper).Post(async () =>
            {
                try
                {
                    done.TrySetResult(await work());
                }
                catch (Exception exception)
                {
                    done.TrySetException(exception);
                }
            });
            return done.Task;
        }

        // ---- showing ----

        protected virtual bool ShowNow(MvxViewModelRequest request)
        {
            var viewModel = (request as MvxViewModelInstanceRequest)?.ViewModelInstance
                            ?? Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(request, null, null);
            var viewType = ViewsContainer.GetViewType(request.ViewModelType)
                           ?? throw new KeyNotFoundException($"No view shows {request.ViewModelType?.Name}");
            var attribute = GetPresentationAttribute(viewType, request);

            switch (attribute)
            {
                case MvxViewPagerFragmentPresentationAttribute pager:
                    ShowInHost(pager, host => ShowViewPagerFragment(host, pager, viewModel));
                    break;
                case MvxFragmentPresentationAttribute fragment:
                    ShowInHost(fragment, host => ShowFragment(host, fragment, viewModel));
                    break;
                case MvxActivityPresentationAttribute activity:
                    ShowActivity(viewType, activity, viewModel);
                    break;
                default:
                    throw new NotSupportedException($"{viewType.Name} cannot be shown as {attribute.GetType().Name}");
            }
            return true;
        }

        /// <summary>
        /// The view's own answer for this request, else its class attribute, else the default
        /// for its kind of view.
        /// </summary>
        protected virtual MvxBasePresentationAttribute GetPresentationAttribute(Type viewType, MvxViewModelRequest request)
        {
            MvxBasePresentationAttribute attribute = null;
            if (typeof(IMvxOverridePresentationAttribute).IsAssignableFrom(viewType))
            {
                var view = Activator.CreateInstance(viewType) as IMvxOverridePresentationAttribute;
                attribute = view?.PresentationAttribute(request);
                (view as IDisposable)?.Dispose();
            }

            attribute ??= viewType.GetCustomAttributes(typeof(MvxBasePresentationAttribute), true)
                .OfType<MvxBasePresentationAttribute>().FirstOrDefault();
            if (attribute == null)
            {
                if (typeof(Activity).IsAssignableFrom(viewType))
                    attribute = new MvxActivityPresentationAttribute();
                else if (typeof(Fragment).IsAssignableFrom(viewType))
                    attribute = new MvxFragmentPresentationAttribute();
                else
                    throw new NotSupportedException($"{viewType.Name} is neither an activity nor a fragment");
            }

            attribute.ViewType = viewType;
            attribute.ViewModelType = request.ViewModelType;
            return attribute;
        }

        protected virtual void ShowActivity(Type viewType, MvxActivityPresentationAttribute attribute, IMvxViewModel viewModel)
        {
            var context = (Context)CurrentActivity ?? Application.Context;
            var intent = new Intent(context, viewType);
            if (viewModel != null)
                intent.PutExtra(ViewModelRequestBundleKey, MvxChildViewModelCache.Cache(viewModel));
            if (attribute?.Extras != null)
                intent.PutExtras(attribute.Extras);
            if (!(context is Activity))
                intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Runs show in the host activity: the current one when it fits, else once the host
        /// activity, started now, has been created.
        /// </summary>
        private void ShowInHost(MvxFragmentPresentationAttribute attribute, Action<FragmentActivity> show)
        {
            var hostType = attribute.ActivityHostViewModelType;
            if (CurrentActivity is FragmentActivity current && (hostType == null || ViewModelTypeOf(current) == hostType))
            {
                show(current);
                return;
            }
            if (hostType == null)
                throw new InvalidOperationException($"No activity to show {attribute.ViewType?.Name} in");

            var hostViewType = ViewsContainer.GetViewType(hostType)
                               ?? throw new KeyNotFoundException($"No view shows {hostType.Name}");
            lock (_pendingFragments)
            {
                _pendingFragments.Add(new KeyValuePair<Type, Action<FragmentActivity>>(hostType, show));
            }
            ListenForHosts();
            ShowActivity(hostViewType, new MvxActivityPresentationAttribute(), null);
        }

        private void ListenForHosts()
        {
            var activities = TopActivities;
            if (activities == null || activities == _listenedTo)
                return;
            _listenedTo = activities;
            activities.ActivityCreated += (sender, activity) =>
            {
                if (!(activity is FragmentActivity host))
                    return;
                var hostType = ViewModelTypeOf(activity);
                List<Action<FragmentActivity>> shows;
                lock (_pendingFragments)
                {
                    shows = _pendingFragments.Where(p => p.Key == hostType).Select(p => p.Value).ToList();
                    _pendingFragments.RemoveAll(p => p.Key == hostType);
                }
                foreach (var show in shows)
                    show(host);
            };
        }

        protected static Type ViewModelTypeOf(Activity activity) => (activity as IMvxAndroidView)?.ViewModel?.GetType();

        protected virtual void ShowFragment(FragmentActivity host, MvxFragmentPresentationAttribute attribute, IMvxViewModel viewModel)
        {
            var tag = attribute.Tag ?? attribute.ViewType.FullName;
            var fragment = CreateFragment(attribute.ViewType, viewModel);

            var transaction = host.SupportFragmentManager.BeginTransaction();
            if (attribute.EnterAnimation != MvxFragmentPresentationAttribute.DefaultAnimation
                || attribute.ExitAnimation != MvxFragmentPresentationAttribute.DefaultAnimation)
            {
                transaction.SetCustomAnimations(Animation(attribute.EnterAnimation), Animation(attribute.ExitAnimation),
                    Animation(attribute.PopEnterAnimation), Animation(attribute.PopExitAnimation));
            }
            if (attribute.AddToBackStack)
                transaction.AddToBackStack(tag);
            transaction.Replace(attribute.FragmentContentId, fragment, tag);
            transaction.CommitAllowingStateLoss();
        }

        private static int Animation(int animation) => animation == MvxFragmentPresentationAttribute.DefaultAnimation ? 0 : animation;

        protected virtual Fragment CreateFragment(Type viewType, IMvxViewModel viewModel)
        {
            var fragment = (Fragment)Activator.CreateInstance(viewType);
            if (fragment is IMvxFragmentView view)
                view.ViewModel = viewModel;
            return fragment;
        }

        // ---- closing ----

        protected virtual async Task<bool> CloseNow(IMvxViewModel viewModel)
        {
            foreach (var activity in LiveActivitiesTopFirst)
            {
                if ((activity as IMvxAndroidView)?.ViewModel == viewModel)
                {
                    activity.Finish();
                    return true;
                }
            }

            var fragment = FindFragment(viewModel, out _);
            if (fragment == null)
                return false;
            var attribute = GetPresentationAttribute(fragment.GetType(), new MvxViewModelInstanceRequest(viewModel)) as MvxFragmentPresentationAttribute
                            ?? new MvxFragmentPresentationAttribute { ViewType = fragment.GetType(), ViewModelType = viewModel.GetType() };
            return await CloseFragment(viewModel, attribute);
        }

        /// <summary>
        /// Takes the fragment showing the view model away: pops the back stack down to it when it
        /// is on it, else removes it; a page leaves its pager.
        /// </summary>
        protected virtual Task<bool> CloseFragment(IMvxViewModel viewModel, MvxFragmentPresentationAttribute attribute)
        {
            var fragment = FindFragment(viewModel, out var manager);
            if (fragment == null)
                return Task.FromResult(false);
            if (attribute is MvxViewPagerFragmentPresentationAttribute)
                return Task.FromResult(CloseViewPagerFragment(fragment));

            var tag = fragment.Tag;
            var onBackStack = false;
            for (var i = 0; i < manager.BackStackEntryCount && !onBackStack; i++)
                onBackStack = manager.GetBackStackEntryAt(i).Name == tag;
            if (onBackStack)
                manager.PopBackStackImmediate(tag, FragmentManager.PopBackStackInclusive);
            else
                manager.BeginTransaction().Remove(fragment).CommitNowAllowingStateLoss();
            return Task.FromResult(true);
        }

        private Fragment FindFragment(IMvxViewModel viewModel, out FragmentManager manager)
        {
            foreach (var activity in LiveActivitiesTopFirst.OfType<FragmentActivity>())
            {
                var fragment = activity.SupportFragmentManager.Fragments
                    .LastOrDefault(f => (f as IMvxFragmentView)?.ViewModel == viewModel);
                if (fragment != null)
                {
                    manager = activity.SupportFragmentManager;
                    return fragment;
                }
            }
            manager = null;
            return null;
        }

        // ---- pages ----

        /// <summary>
        /// The fragment becomes the last page of the host's view pager (ViewPagerResourceId),
        /// whose adapter is made here the first time; a tab layout (TabLayoutResourceId) is set
        /// up again from the pager, so that its tabs are the pager's pages.
        /// </summary>
        protected virtual void ShowViewPagerFragment(FragmentActivity host, MvxViewPagerFragmentPresentationAttribute attribute, IMvxViewModel viewModel)
        {
            var pager = host.FindViewById(attribute.ViewPagerResourceId) as ViewPager
                        ?? throw new InvalidOperationException($"No view pager to show {attribute.ViewType?.Name} in");
            if (!(pager.Adapter is MvxCachingFragmentStatePagerAdapter adapter))
            {
                adapter = new MvxCachingFragmentStatePagerAdapter(host, host.SupportFragmentManager, new List<MvxViewPagerFragmentInfo>());
                pager.Adapter = adapter;
            }
            adapter.FragmentsInfo.Add(new MvxViewPagerFragmentInfo(attribute.Title, attribute.Tag ?? attribute.ViewType.FullName,
                attribute.ViewType, viewModel));
            adapter.NotifyDataSetChanged();
            if (attribute is MvxTabLayoutPresentationAttribute tabs
                && host.FindViewById(tabs.TabLayoutResourceId) is Google.Android.Material.Tabs.TabLayout tabLayout)
                tabLayout.SetupWithViewPager(pager);
        }

        /// <summary>
        /// The page of the fragment leaves its pager.
        /// </summary>
        protected virtual bool CloseViewPagerFragment(Fragment fragment)
        {
            foreach (var host in LiveActivitiesTopFirst.OfType<FragmentActivity>())
            {
                foreach (var pager in Descendants(host.Window.DecorView).OfType<ViewPager>())
                {
                    if (!(pager.Adapter is MvxCachingFragmentStatePagerAdapter adapter))
                        continue;
                    var removed = adapter.FragmentsInfo.RemoveAll(info => info.CachedFragment == fragment);
                    if (removed == 0)
                        continue;
                    adapter.NotifyDataSetChanged();
                    return true;
                }
            }
            return false;
        }

        private static IEnumerable<global::Android.Views.View> Descendants(global::Android.Views.View view)
        {
            yield return view;
            if (view is global::Android.Views.ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in Descendants(group.GetChildAt(i)))
                        yield return child;
                }
            }
        }
    }
}
