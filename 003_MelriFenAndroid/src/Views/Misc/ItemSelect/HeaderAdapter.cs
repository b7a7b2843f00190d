/*
 * Shows a fixed info text as a single header row above the item list. The adapter always reports
 * one item and creates a plain TextView with its text size, color and margins set in code. On each
 * bind, it writes the text captured at construction into that view through the holder.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Utils;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android.Views.Misc.ItemSelect;

public sealed class HeaderAdapter : RecyclerView.Adapter
{
    private readonly string _infoText;

    public HeaderAdapter(string infoText)
    {
        _infoText = infoText;
    }

    public override int ItemCount => 1;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        ((HeaderViewHolder)holder).SetInfoText(_infoText);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        // Margins are given in dp and converted to pixels for the parent's screen density, so the
        // spacing scales across devices: 8 above, 16 below and 24 on each side.
        var topMarginPx = DensityHelper.DpToPx(8, parent.Context);
        var bottomMarginPx = DensityHelper.DpToPx(16, parent.Context);
        var sidesMarginsPx = DensityHelper.DpToPx(24, parent.Context);

        var textView = new TextView(parent.Context);

        textView.SetTextSize(global::Android.Util.ComplexUnitType.Sp, 15);
        textView.SetTextColor(parent.Context.Resources.GetColor(Resource.Color.melrifen_dark_blue));

        // -1 and -2 are MATCH_PARENT and WRAP_CONTENT, so the text spans the row's width and its
        // height grows with the number of lines.
        var layoutParams = new ViewGroup.MarginLayoutParams(-1, -2);
        layoutParams.SetMargins(sidesMarginsPx, topMarginPx, sidesMarginsPx, bottomMarginPx);
        textView.LayoutParameters = layoutParams;

        return new HeaderViewHolder(textView);
    }

    private sealed class HeaderViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _infoTextView;

        public HeaderViewHolder(View itemView) : base(itemView)
        {
            // This cast holds because OnCreateViewHolder passes the TextView itself as the item
            // view.
            _infoTextView = (TextView)itemView;
        }

        public void SetInfoText(string infoText)
        {
            _infoTextView.Text = infoText;
        }
    }
}
