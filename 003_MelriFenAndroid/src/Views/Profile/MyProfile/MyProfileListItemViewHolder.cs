/*
 * Supplies the recycler adapter and row holder for the profile list. The adapter gives each new
 * holder its own binding context and inflates the row into it. The holder builds all its bindings
 * once, in its constructor. On each bind, the base call supplies the current item, and Bind then
 * sets the main text colour by hand, because that colour is not bound.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    public class MyProfileListItemAdapter : MvxRecyclerAdapter
    {
        public MyProfileListItemAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
        }
      
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each holder gets a fresh binding context, so every row keeps its own DataContext
            // while sharing the layout inflater holder.
            var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new MyProfileListItemViewHolder(InflateViewForHolder(parent, viewType, context), context);
        }
        
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The base call assigns this position's item to the holder. Bind must run after it so
            // the colour comes from the current item and not from the item the recycled holder
            // showed before.
            base.OnBindViewHolder(holder, position);
            (holder as MyProfileListItemViewHolder)?.Bind();
        }
    }

    public class MyProfileListItemViewHolder : MvxRecyclerViewHolder
    {
        /// <summary>
        /// This view is kept in a field because Bind recolours it after construction, whereas the
        /// other views are only reached through bindings.
        /// </summary>
        private readonly TextView _mainText;

        public MyProfileListItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
            var set = this.CreateBindingSet<MyProfileListItemViewHolder, MyProfileItemViewModel>();
            set.Bind(itemView.FindViewById<LinearLayout>(Resource.Id.circularContainer))
                .For(t => t.BindClick()).To(vm => vm.ItemCommand).OneWay();
            var sectionNameHeader = itemView.FindViewById<TextView>(Resource.Id.sectionNameHeader);
            set.Bind(sectionNameHeader).For(t => t.Text).To(vm => vm.SectionName).OneWay();
            set.Bind(sectionNameHeader).For(t => t.Visibility).To(vm => vm.IsSectionVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            var spacer = itemView.FindViewById<FrameLayout>(Resource.Id.spacer);
            // With true as the converter parameter, IsFirstInSection maps to the spacer's
            // visibility differently from the parameterless bindings.
            set.Bind(spacer).For(t => t.Visibility).To(vm => vm.IsFirstInSection)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            set.Bind(itemView.FindViewById<TextView>(Resource.Id.titleText)).For(t => t.Text)
                .To(vm => vm.Title)
                .OneWay();
            set.Bind(itemView.FindViewById<TextView>(Resource.Id.titleText)).For(t => t.Visibility)
                .To(vm => vm.IsTitleVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            _mainText = itemView.FindViewById<TextView>(Resource.Id.mainText);
            set.Bind(_mainText).For(t => t.Text).To(vm=>vm.MainText)
                .OneWay();
            // The main text and the placeholder share IsPlaceholderVisible and differ only in the
            // converter parameter, so that parameter decides which of the two the flag shows.
            set.Bind(_mainText).For(t => t.Visibility).To(vm => vm.IsPlaceholderVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var placeholder = itemView.FindViewById<TextView>(Resource.Id.placeholder);
            set.Bind(placeholder).For(t => t.Text).To(vm=>vm.Placeholder)
                .OneWay();
            set.Bind(placeholder).For(t => t.Visibility).To(vm => vm.IsPlaceholderVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            
            var badge = itemView.FindViewById<CachedImage>(Resource.Id.badge);
            set.Bind(badge).For(t => t.Visibility).To(vm => vm.AttentionBadgeVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();
            var arrow = itemView.FindViewById<CachedImage>(Resource.Id.arrowRightImage);
            set.Bind(arrow).For(t => t.Visibility).To(vm => vm.ArrowVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>();

            set.Apply();
        }

        public void Bind()
        {
            // If DataContext is not a MyProfileItemViewModel, including when it is null, the
            // method returns and leaves the current colour.
            if (!(DataContext is MyProfileItemViewModel vm)) return;

            // Color.ParseColor throws on a null or unparsable string, so every item must supply a
            // colour string such as "#RRGGBB". The colour is set again on every bind, so a
            // recycled row never keeps the previous item's colour.
            _mainText.SetTextColor(Color.ParseColor(vm.MainTextColorOverride));
        }
    }
}
