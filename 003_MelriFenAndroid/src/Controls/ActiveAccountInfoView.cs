using Android.Content;
using MvvmCross.Commands;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// Strip over the map naming the account in use, with its icon; a tap runs the switch-account
    /// command.
    /// </summary>
    public class ActiveAccountInfoView : FrameLayout
    {
        public ActiveAccountInfoView(Context context, string iconName, string message, IMvxAsyncCommand switchAccountCommand) : base(context)
        {
            var view = Inflate(context, Resource.Layout.ActiveAccountInfoView, this);
            view.FindViewById<CachedImage>(Resource.Id.icon).SetImagePath(iconName);
            view.FindViewById<TextView>(Resource.Id.message).Text = message;
            Click += async (_, __) =>
            {
                if (switchAccountCommand != null)
                {
                    await switchAccountCommand.ExecuteAsync();
                }
            };
        }
    }
}
