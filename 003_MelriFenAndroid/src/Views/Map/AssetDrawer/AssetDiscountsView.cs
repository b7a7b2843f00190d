/*
 * Fragment screen that lists the discounts for an asset. It is placed over the activity content
 * with slide and fade transitions and added to the back stack. OnCreateView inflates the layout
 * with binding, and SetBindings then wires the back button, binds the localised title and builds
 * the list. The list uses no adapter: PopulateAssetDiscounts clears the LinearLayout and adds one
 * AssetDiscountsItemView per discount. It runs again whenever the view model raises
 * PropertyChanged for AssetDiscounts.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Core.ViewModels.Map.AssetDrawer;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Map.AssetDrawer
{
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.abc_slide_in_right,
        ExitAnimation = Resource.Animation.abc_fade_out,
        PopEnterAnimation = Resource.Animation.abc_fade_in,
        PopExitAnimation = Resource.Animation.abc_slide_out_right
        )]
    public class AssetDiscountsView : BaseFragment<AssetDiscountsViewModel>
    {
        private LinearLayout _assetDiscountsList;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.assetdiscounts_view, null);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AssetDiscountsView, AssetDiscountsViewModel>();

            var backButton = View.FindViewById<ImageButton>(Resource.Id.assetDiscounts_Back);
            backButton.Click += (_, __) => ViewModel.BackCommand?.Execute();

            var titleText = View.FindViewById<TextView>(Resource.Id.assetDiscounts_Title);
            set.Bind(titleText).For(t => t.Text).ToFlyLocalizationId("Title");
            _assetDiscountsList = View.FindViewById<LinearLayout>(Resource.Id.assetDiscounts_List);
            PopulateAssetDiscounts();


            // Only a PropertyChanged notification naming AssetDiscounts triggers a rebuild.
            // Changes inside the collection that raise no such notification leave the list as it
            // was.
            ViewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(AssetDiscountsViewModel.AssetDiscounts))
                {
                    PopulateAssetDiscounts();
                }
            };

            set.Apply();
        }

        private void PopulateAssetDiscounts()
        {
            // Clearing first means a rebuild never duplicates rows. With an empty collection, the
            // list ends up empty.
            _assetDiscountsList.RemoveAllViews();
            foreach (var discount in ViewModel.AssetDiscounts)
            {
                var item = new AssetDiscountsItemView(Context);
                item.UpdateData(discount);

                _assetDiscountsList.AddView(item);
            }
        }
    }
}
