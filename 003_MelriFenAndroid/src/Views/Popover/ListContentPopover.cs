/*
 * Places views supplied by the caller in a vertical list under an optional title and subtitle.
 * Tapping an item stores its index and dismisses the dialog. The caller's task then receives that
 * index, or null when the dialog closes without a choice. The constructor converts the spacing and
 * margin from dp to pixels once. Initialize applies them and adds the items in list order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Views.Popover;

public class ListContentPopover : BasePopover
{
    private readonly string _title;
    private readonly string _subTitle;
    /// <summary>
    /// In pixels. Zero means every item is added with its default layout params.
    /// </summary>
    private readonly int _itemsSpacing;
    private readonly int _itemshorizontalMargin;
    private readonly List<View> _contentItems;
    private readonly TaskCompletionSource<int?> _dismissTcs;
    /// <summary>
    /// Null until an item is tapped. Close passes it to the task as it stands.
    /// </summary>
    private int? _selectedItemIndex;

    public ListContentPopover(Activity activity, string title, string subTitle, List<View> contentItems, int itemsHorizontalMarginInDp, int itemsSpacingInDp, TaskCompletionSource<int?> dismissTcs) : base(
        activity, Resource.Style.WideDialogAnimationStyle)
    {
        _title = title;
        _subTitle = subTitle;
        _itemsSpacing = DensityHelper.DpToPx(itemsSpacingInDp, activity);
        _itemshorizontalMargin = DensityHelper.DpToPx(itemsHorizontalMarginInDp, activity);
        _contentItems = contentItems;
        _dismissTcs = dismissTcs;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.popover_list_content);
        Initialize();
    }

    public override void Dismiss()
    {
        Close();
    }

    private void Initialize()
    {
        TextView titleView = FindViewById<TextView>(Resource.Id.titleTextView);
        TextView subTitleView = FindViewById<TextView>(Resource.Id.subTitleTextView);
        LinearLayout itemsLayout = FindViewById<LinearLayout>(Resource.Id.itemsLayout);

        // Gone removes the view from layout, so an empty title takes no space.
        if (string.IsNullOrEmpty(_title))
        {
            titleView.Visibility = ViewStates.Gone;
        }
        else
        {
            titleView.Text = _title;
        }

        if (string.IsNullOrEmpty(_subTitle))
        {
            subTitleView.Visibility = ViewStates.Gone;
        }
        else
        {
            subTitleView.Text = _subTitle;
        }

        // Reuses the items layout's existing params and changes only its margins. A width of 0 is
        // used only when the layout has no params yet.
        ViewGroup.MarginLayoutParams linearLayoutParams =
        (ViewGroup.MarginLayoutParams)itemsLayout.LayoutParameters
        ?? new ViewGroup.MarginLayoutParams(0, ViewGroup.LayoutParams.WrapContent);

        // The same horizontal margin goes on both sides of the item list.
        linearLayoutParams.LeftMargin = linearLayoutParams.RightMargin = _itemshorizontalMargin;

        itemsLayout.LayoutParameters = linearLayoutParams;

        // One instance is shared by all items that get spacing. It stays null when spacing is 0.
        LinearLayout.LayoutParams viewItemLayoutParams = null;

        if (_itemsSpacing != 0)
        {
            viewItemLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            viewItemLayoutParams.BottomMargin = _itemsSpacing;
        }  

        for (int i = 0; i < _contentItems.Count; i++)
        {
            // A per-iteration copy. A C# for loop reuses one variable, so without the copy every
            // handler would see the final value of i.
            var index = i;
            _contentItems[i].Click += (_, __) =>
            {
                _selectedItemIndex = index;
                Dismiss();
            };

            // The last item gets no bottom margin. With three items and 8 dp spacing, items 0 and
            // 1 get the margin and item 2 is added with defaults.
            if (index == _contentItems.Count - 1 || _itemsSpacing == 0)
            {
                itemsLayout.AddView(_contentItems[i]);
                continue;
            }
            itemsLayout.AddView(_contentItems[i], viewItemLayoutParams);
        }
    }

    /// <summary>
    /// Reached from Dismiss and from item clicks, so it decides the task result for both.
    /// </summary>
    private void Close()
    {
        // Null-conditional allows no task; TrySetResult ignores a task that was already
        // completed.
        _dismissTcs?.TrySetResult(_selectedItemIndex);

        base.Dismiss();
    }
}
