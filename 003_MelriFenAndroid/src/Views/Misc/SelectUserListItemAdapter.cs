/*
 * Builds the rows of a recycler list of users. The adapter gives each new row its own binding
 * context that shares the adapter's layout inflater holder. The view holder binds the row's
 * container click, profile photo, name, email and a divider line to a SelectUserItemViewModel.
 */
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Views.Misc
{
    public class SelectUserListItemAdapter : MvxRecyclerAdapter
    {
        public SelectUserListItemAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Each row gets its own binding context, built from the parent's Android context and
            // the adapter's inflater holder, so its bindings stay separate from other rows'.
            var itemBindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
            return new SelectUserListItemViewHolder(InflateViewForHolder(parent, viewType, itemBindingContext), itemBindingContext);
        }
    }

    public class SelectUserListItemViewHolder : MvxRecyclerViewHolder
    {
        public SelectUserListItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
        {
            // Bindings are declared once per holder, here in the constructor, and not each time a
            // row is bound.
            var set = this.CreateBindingSet<SelectUserListItemViewHolder, SelectUserItemViewModel>();

            var constraintLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.itemContainer);
            // The whole row container is clickable and triggers the item's ItemCommand.
            set.Bind(constraintLayout)
                .For(t => t.BindClick())
                .To(vm => vm.ItemCommand)
                .OneWay();

            var profilePhotoImageView = itemView.FindViewById<CachedImage>(Resource.Id.profilePhotoImage);
            set.Bind(profilePhotoImageView)
                .For(t => t.ImagePath)
                .To(vm => vm.ProfilePhotoPath);

            var nameText = itemView.FindViewById<TextView>(Resource.Id.nameText);
            set.Bind(nameText)
                .For(t => t.Text)
                .To(vm => vm.Name)
                .OneWay();


            var emailText = itemView.FindViewById<TextView>(Resource.Id.emailText);
            set.Bind(emailText)
                .For(t => t.Text)
                .To(vm => vm.Email)
                .OneWay();

            var mainLine = itemView.FindViewById<FrameLayout>(Resource.Id.mainLine);
            // Divider visibility follows IsLast, with true passed as the converter parameter; how
            // that parameter alters the mapping is decided by the converter.
            set.Bind(mainLine)
                .For(t => t.Visibility)
                .To(vm => vm.IsLast)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            set.Apply();
        }
    }
}
