/*
 * Builds a recycler view for welcome story items whose per-row bindings are set up once, when each
 * view holder is created, rather than through a layout binding. The nested adapter gives each
 * holder its own binding context from the parent's context and the adapter's inflater holder. Each
 * holder binds title, icon, description and a loading state that switches between a progress bar
 * and a placeholder image.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Misc.Welcome;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Misc.Welcome
{
	public class WelcomeStoriesRecyclerView : MvxRecyclerView
	{
		public WelcomeStoriesRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// The context is cast to IMvxLayoutInflaterHolder, so this view can only be inflated
			// from a context implementing it. Otherwise construction throws InvalidCastException.
			Adapter = new WelcomeStoriesRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
		}

		private sealed class WelcomeStoriesRecyclerAdapter : MvxRecyclerAdapter
		{
			public WelcomeStoriesRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
			{
			}

			public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(global::Android.Views.ViewGroup parent, int viewType)
			{
				// Each holder gets a fresh binding context, so its bindings are separate from
				// other rows.
				var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);

				return new WelcomeStoriesRecyclerViewHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
			}
		}

		private sealed class WelcomeStoriesRecyclerViewHolder : MvxRecyclerViewHolder
		{
			public WelcomeStoriesRecyclerViewHolder(global::Android.Views.View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
			{
				var set = this.CreateBindingSet<WelcomeStoriesRecyclerViewHolder, WelcomeStoryItemViewModel>();

				var titleLabel = itemView.FindViewById<TextView>(Resource.Id.titleLabel);
				set.Bind(titleLabel).For(t => t.Text).To(vm => vm.Title);

				var iconImage = itemView.FindViewById<CachedImage>(Resource.Id.iconImage);
				set.Bind(iconImage).For(t => t.ImagePath).To(vm => vm.IconUrl);

				var progressBar = itemView.FindViewById<ProgressBar>(Resource.Id.progressBar);
				// The progress bar and placeholder use the same IsLoading source. The placeholder
				// passes true to the converter, unlike the progress bar.
				set.Bind(progressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

				var placeholderImage = itemView.FindViewById<ImageView>(Resource.Id.placeholderImage);
				set.Bind(placeholderImage).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

				var descriptionLabel = itemView.FindViewById<TextView>(Resource.Id.descriptionLabel);
				set.Bind(descriptionLabel).For(t => t.Text).To(vm => vm.Description);
				// Description visibility is driven by its value through
				// ValueToVisibilityConverter.
				set.Bind(descriptionLabel).For(t => t.Visibility).To(vm => vm.Description).WithConversion<ValueToVisibilityConverter>();

				set.Apply();
			}
		}
	}
}
