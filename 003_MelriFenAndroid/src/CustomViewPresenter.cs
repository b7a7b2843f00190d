/*
 * Extends the MvvmCross Android presenter so that closing a fragment can unwind the back stack
 * according to the view model's close behaviour. CloseFragment handles view models implementing
 * IBaseViewModel: StackWithRoot pops entries up to and including the first fragment whose view
 * model reports IsRoot, while StackUntilRoot pops until such a fragment is on top and keeps it.
 * Every other case falls through to the base presenter, and any exception is logged and reported
 * as a failed close by returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using AndroidX.AppCompat.App;
using MelriFen.Android.Views;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android
{
    public class CustomViewPresenter : MvxAndroidViewPresenter
    {
        public CustomViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        protected override async Task<bool> CloseFragment(IMvxViewModel viewModel, MvxFragmentPresentationAttribute attribute)
        {
            try
            {
                if (viewModel is IBaseViewModel baseVm)
                {
                    // Both special behaviours return true right after popping, without calling the
                    // base close for this view model.
                    if (baseVm.CloseBehaviour == CloseBehaviourEnum.StackWithRoot)
                    {
                        StackWithRoot();
                        return true;
                    }

                    if (baseVm.CloseBehaviour == CloseBehaviourEnum.StackUntilRoot)
                    {
                        StackUntilRoot();
                        return true;
                    }
                }

                return await base.CloseFragment(viewModel, attribute);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
        }

        private void StackWithRoot()
        {
            var isRootFragment = false;
            // Each pass inspects the last fragment in the manager's list and pops one entry, so
            // the loop stops after popping a root fragment or once the back stack is empty.
            while (CurrentFragmentManager.BackStackEntryCount > 0)
            {
                var fragment = CurrentFragmentManager.Fragments.Last();
                if (fragment is Views.IBaseFragment && ((Views.IBaseFragment)fragment).MyViewModel.IsRoot)
                {
                    isRootFragment = true;
                    CurrentFragmentManager.PopBackStackImmediate();
                    break;
                }
                else
                {
                    CurrentFragmentManager.PopBackStackImmediate();
                }
            }
            // If the back stack empties without meeting a root fragment, the activity itself is
            // finished unless it is MainView; for example, popping three non-root entries in any
            // other activity closes that activity.
            if (!isRootFragment)
            {
                if (CurrentActivity?.GetType() != typeof(MainView))
                {
                    CurrentActivity?.Finish();
                }
            }
        }

        private void StackUntilRoot()
        {
            while (CurrentFragmentManager.BackStackEntryCount > 0)
            {
                var fragment = CurrentFragmentManager.Fragments.Last();
                if (fragment is Views.IBaseFragment && ((Views.IBaseFragment)fragment).MyViewModel.IsRoot)
                {
                    // The root fragment is left in place, so entries are popped only while the
                    // last fragment's view model is not root.
                    break;
                }
                else
                {
                    CurrentFragmentManager.PopBackStackImmediate();
                }
            }
        }
    }
}
