using Android.Content;
using Android.Views;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// One row of a list of links (terms, policies): its title, and a divider below it unless it
    /// is the last row.
    /// </summary>
    public class AboutUsItemView : FrameLayout
    {
        public AboutUsItemView(Context context, string title, bool isLast) : base(context)
        {
            var view = Inflate(context, Resource.Layout.AboutUsActionItemView, this);
            view.FindViewById<TextView>(Resource.Id.title).Text = title;
            view.FindViewById(Resource.Id.divider).Visibility = isLast ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
