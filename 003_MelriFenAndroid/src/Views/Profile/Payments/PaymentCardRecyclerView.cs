/*
 * A swipeable list of payment cards. Its adapter is a PaymentCardListItemAdapter, and swiping a
 * row either way shows a red background with a delete icon. The constructor wires the adapter and
 * the swipe configuration in that order.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Android.Utils.SwipeableRecyclerView;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Android.Controls;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using AndroidX.Core.Content;

namespace MelriFen.Android.Views.Profile.Payments
{
    public class PaymentCardRecyclerView : SwipeableRecyclerView<CreditCardItemViewModel>
    {
        public PaymentCardRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The context must implement IMvxLayoutInflaterHolder. Otherwise this cast throws and
            // the view cannot be constructed from its layout.
            Adapter = new PaymentCardListItemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
            // Both swipe directions share the same color, icon and a 30 dp icon margin converted
            // to pixels for this context. The config also holds the adapter just assigned above.
            var config = new SwipeItemConfig()
            {
                SwipeLeftBackgroundColor = new global::Android.Graphics.Color(context.GetColor(Resource.Color.RedColor)),
                SwipeLeftIcon = ContextCompat.GetDrawable(context, Resource.Mipmap.ic_delete_white_24dp),
                SwipeLeftIconMarginHorizontal = DensityHelper.DpToPx(30, context),
                SwipeRightBackgroundColor = new global::Android.Graphics.Color(context.GetColor(Resource.Color.RedColor)),
                SwipeRightIcon = ContextCompat.GetDrawable(context, Resource.Mipmap.ic_delete_white_24dp),
                SwipeRightIconMarginHorizontal = DensityHelper.DpToPx(30, context),
                Adapter = Adapter as AndroidX.RecyclerView.Widget.RecyclerView.Adapter
            };
            // Swiping is set up only after the adapter exists, because the config refers to it.
            InitializeSwiping(context, config);
        }
    }
}
