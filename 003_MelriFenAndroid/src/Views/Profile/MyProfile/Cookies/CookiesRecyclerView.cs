/*
 * Provides a RecyclerView that installs its own adapter and list dividers for cookie categories.
 * The adapter gives each cell its own binding context. After the base binding has set a cell's
 * DataContext, it calls BindToViewModel, but only for CookiesItemViewModel items. Each holder
 * binds title, description, selected total and the more-info click. The switch is synced by hand
 * instead: it starts from IsChecked, user toggles go to SetChecked, and later IsChecked changes
 * are pushed back. Necessary cookies get a dimmed, non-clickable switch.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Profile.MyProfile.Cookies
{
    public class CookiesRecyclerView : MvxRecyclerView
    {
        /// <summary>
        /// Called during layout inflation. The context is cast to IMvxLayoutInflaterHolder, so a
        /// hosting context that does not implement it throws here.
        /// </summary>
        public CookiesRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var adapter = new CookiesRecyclerAdapter(new MvxAndroidBindingContext(context,
                (IMvxLayoutInflaterHolder)context, null));

            // Vertical orientation draws the main_list_divider drawable between rows.
            var divider = new DividerItemDecoration(context, DividerItemDecoration.Vertical)
            {
                Drawable = context.GetDrawable(Resource.Drawable.main_list_divider)
            };
            AddItemDecoration(divider);

            Adapter = adapter;
        }

        private sealed class CookiesRecyclerAdapter : MvxRecyclerAdapter
        {
            public CookiesRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // A fresh binding context per cell keeps each holder's bindings tied to its own
                // item rather than a shared one.
                var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext?.LayoutInflaterHolder, null);

                return new CookiesRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // The base call assigns the item as the holder's DataContext, which
                // BindToViewModel then reads, so it must run first.
                base.OnBindViewHolder(holder, position);

                var item = GetItem(position);
                if (item is CookiesItemViewModel)
                {
                    (holder as CookiesRecyclerViewHolder)?.BindToViewModel();
                }
            }
        }

        private sealed class CookiesRecyclerViewHolder : MvxRecyclerViewHolder
        {
            private CookiesItemViewModel _viewModel;
            /// <summary>
            /// Not bound through the binding set; its state is copied to and from the view model by
            /// hand.
            /// </summary>
            private readonly SwitchCompat _selectedSwitch;

            public CookiesRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                var set = this.CreateBindingSet<CookiesRecyclerViewHolder, CookiesItemViewModel>();

                set.Bind(itemView.FindViewById<TextView>(Resource.Id.tvTitle)).For(t => t.Text).To(vm => vm.Title);
                set.Bind(itemView.FindViewById<TextView>(Resource.Id.tvDescription)).For(t => t.Text).To(vm => vm.Description);
                set.Bind(itemView.FindViewById<TextView>(Resource.Id.tvSelectedAmount)).For(t => t.Text).To(vm => vm.SelectedTotal);

                var moreInfo = itemView.FindViewById<TextView>(Resource.Id.tvMoreInfo)!;
                set.Bind(moreInfo).For(t => t.BindClick()).To(vm => vm.OpenMoreInfo);
                // Set once from a translation key instead of being bound, so it does not change
                // with the item.
                moreInfo.Text = "CookiesViewModel.MoreInfo".GetTranslated();

                _selectedSwitch = itemView.FindViewById<SwitchCompat>(Resource.Id.selectedSwitch);

                set.Apply();
            }

            public void BindToViewModel()
            {
                // DataContext is the item set by the adapter's base binding step.
                _viewModel = DataContext as CookiesItemViewModel;

                _selectedSwitch.Checked = _viewModel.IsChecked;
                // Necessary cookies can't be changed
                _selectedSwitch.Clickable = _viewModel.CookiesType != Core.Enum.CookiesType.Necessary;    
                // Necessary cookies show at 70% opacity to signal the locked switch.
                _selectedSwitch.Alpha = _viewModel.CookiesType != Core.Enum.CookiesType.Necessary ? 1f : .7f;

                if (_viewModel is null)
                {
                    return;
                }

                // Forwards user toggles to the view model; removed again in OnDetachedFromWindow.
                _selectedSwitch.CheckedChange += _cashbackSwitch_CheckedChange;

                // Keeps the switch in step when IsChecked changes from the view model side.
                _viewModel.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(_viewModel.IsChecked))
                    {
                        _selectedSwitch.Checked = _viewModel.IsChecked;
                    }
                };
            }

            /// <summary>
            /// Async void because it is an event handler. A null view model awaits a completed task
            /// instead of calling SetChecked.
            /// </summary>
            private async void _cashbackSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                await (_viewModel?.SetChecked(e.IsChecked) ?? Task.CompletedTask);
            }

            public override void OnDetachedFromWindow()
            {
                _selectedSwitch.CheckedChange -= _cashbackSwitch_CheckedChange;

                base.OnDetachedFromWindow();
            }
        }
    }
}
