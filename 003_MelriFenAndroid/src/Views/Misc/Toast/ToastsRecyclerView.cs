/*
 * A horizontal RecyclerView that renders toast view models as cards, choosing a layout per
 * view-model type. Its adapter reads the list owned by the carousel and sizes every card to the
 * screen width minus side padding. The padding is smaller when exactly one toast is shown and
 * larger when several are. View holders bind text and icon and wire click handlers. Because
 * holders are recycled, the handlers are detached and reattached on each bind.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Misc.Toasts;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;
using AndroidView = Android.Views.View;
using AndroidViewGroup = Android.Views.ViewGroup;
using FeatureToastViewModel = MelriFen.Core.ViewModels.Misc.Toasts.FeatureToastViewModel;
using PromotionalToastViewModel = MelriFen.Core.ViewModels.Misc.Toasts.PromotionalToastViewModel;
using SystemToastViewModel = MelriFen.Core.ViewModels.Misc.Toasts.SystemToastViewModel;

namespace MelriFen.Android.Views.Misc.Toast;

public sealed class ToastsRecyclerView : RecyclerView
{
    public ToastsRecyclerView(Context context, List<IToast> toasts): base(context)
    {
        SetAdapter(new ToastsRecyclerViewAdapter(toasts, context));
        
        // The decorator reads this drawable's width to space cards apart, so the drawable must be
        // set before the decoration takes effect.
        var itemDecor = new ToastRecyclerViewItemDecorator(context, DividerItemDecoration.Horizontal);
        itemDecor.Drawable = context.GetDrawable(Resource.Drawable.shape_toast_horizontal_divider);
        AddItemDecoration(itemDecor);
    }

    private sealed class ToastsRecyclerViewAdapter : Adapter
    {
        private const float HorizontalPaddingForOneItemDp = 16;
        private const float HorizontalPaddingForManyItemsDp = 28f;
        private readonly Context _context;
        /// <summary>
        /// Pixel widths computed on first use and then reused for this adapter's lifetime. The
        /// single width is the screen width minus 2×16dp and the group width is the screen width
        /// minus 2×28dp. For example, if 32dp converts to 96px, a 1080px-wide screen gives a
        /// single-toast width of 984px.
        /// </summary>
        private int? _singleToastWidth;
        private int? _groupToastWidth;
        private readonly List<IToast> _toasts;

        public ToastsRecyclerViewAdapter(List<IToast> toasts, Context context)
        {
            _toasts = toasts;
            _context = context;
        }
        public override int ItemCount
        {
            // The list is the carousel's shared instance, so the count reflects its latest
            // in-place update.
            get { return _toasts?.Count ?? 0; }
        }

        /// <summary>
        /// `viewType` comes from `GetItemViewType`. A value outside the three known types throws.
        /// </summary>
        public override ViewHolder OnCreateViewHolder(AndroidViewGroup parent, int viewType)
        {
            switch ((ItemViewType)viewType)
            {
                case ItemViewType.Feature:
                    return new FeatureToastViewHolder( GetConfiguredView(parent, Resource.Layout.view_toast_feature));
                case ItemViewType.Promotional:
                    return new PromotionalToastViewHolder(GetConfiguredView(parent, Resource.Layout.view_toast_promotional));
                case ItemViewType.System:
                    return new SystemToastViewHolder(GetConfiguredView(parent, Resource.Layout.view_toast_system));
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// Inflates with attachToRoot false, so the parent's layout params are created but the view
        /// is not added. The width is then set from the current toast count.
        /// </summary>
        private AndroidView GetConfiguredView(AndroidViewGroup parent, int layoutId)
        {
            var view = LayoutInflater.From(parent.Context)?.Inflate(layoutId, parent, false);
            var layoutParams = view?.LayoutParameters;

            if(_toasts?.Count == 1)
            {
                _singleToastWidth ??= _context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(HorizontalPaddingForOneItemDp * 2, _context);
                layoutParams!.Width = _singleToastWidth.Value;
                return view;
            }

            _groupToastWidth ??= _context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(HorizontalPaddingForManyItemsDp * 2, _context);
            layoutParams!.Width = _groupToastWidth.Value;
            return view;
        }

        /// <summary>
        /// The width is applied again on bind because a recycled holder may have been created when
        /// the toast count was different, for example one toast earlier and several now.
        /// </summary>
        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            if (holder is BaseToastViewHolder baseToastViewHolder)
            {
                var layoutParams = baseToastViewHolder.View.LayoutParameters;
                if(_toasts?.Count == 1)
                {
                    _singleToastWidth ??= _context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(HorizontalPaddingForOneItemDp * 2, _context);
                    layoutParams!.Width = _singleToastWidth.Value;
                }
                else 
                {
                    _groupToastWidth ??= _context.Resources.DisplayMetrics.WidthPixels - DensityHelper.DpToPx(HorizontalPaddingForManyItemsDp * 2, _context);
                    layoutParams!.Width = _groupToastWidth.Value;
                }
                
                baseToastViewHolder.Update(_toasts[position]);
            }
        }

        /// <summary>
        /// Maps each view-model type to the layout it needs. Any other IToast implementation throws
        /// here before a holder is ever created.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return _toasts[position] switch
            {
                FeatureToastViewModel => (int)ItemViewType.Feature,
                PromotionalToastViewModel => (int)ItemViewType.Promotional,
                SystemToastViewModel => (int)ItemViewType.System,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        private enum ItemViewType
        {
            Feature,
            Promotional,
            System
        }
    }
    
    /// <summary>
    /// Binds the shared fields through the base class and adds a title.
    /// </summary>
    private sealed class FeatureToastViewHolder : BaseToastViewHolder
    {
        private readonly TextView _titleTextView;

        public FeatureToastViewHolder(AndroidView itemView) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.title);
        }
        public override void Update(IToast toastViewModel)
        {
            base.Update(toastViewModel);
            _titleTextView.Text = toastViewModel.Title;
        }
    }

    /// <summary>
    /// Uses only the fields bound by the base class.
    /// </summary>
    private sealed class PromotionalToastViewHolder : BaseToastViewHolder
    {
        public PromotionalToastViewHolder(AndroidView itemView) : base(itemView)
        {
            
        }
    }
    
    /// <summary>
    /// Binds the shared fields through the base class and adds a title.
    /// </summary>
    private sealed class SystemToastViewHolder : BaseToastViewHolder
    {
        private readonly TextView _titleTextView;
        
        public SystemToastViewHolder(AndroidView itemView) : base(itemView)
        {
            _titleTextView = itemView.FindViewById<TextView>(Resource.Id.title);
        }
        public override void Update(IToast toastViewModel)
        {
            base.Update(toastViewModel);
            _titleTextView.Text = toastViewModel.Title;
        }
    }
    
    
    
    /// <summary>
    /// Caches the child views common to all toast layouts. It binds the message, icon, actions and
    /// click handling that every toast type shares.
    /// </summary>
    private abstract class BaseToastViewHolder : ViewHolder
    {
        private readonly TextView _messageTextView;
        private readonly CachedImage _mainImage;
        private readonly ImageButton _closeButton;
        private readonly TextView _actionText;
        private readonly AndroidView _itemView;
        /// <summary>
        /// Replaced on every bind, so the click handlers always invoke the actions of the toast
        /// currently shown.
        /// </summary>
        private Action _mainAction;
        private Action _closeAction;

        protected BaseToastViewHolder(AndroidView itemView) : base(itemView)
        {
            _itemView = itemView;
            _messageTextView = itemView.FindViewById<TextView>(Resource.Id.message);
            _mainImage = itemView.FindViewById<CachedImage>(Resource.Id.image);
            _closeButton = itemView.FindViewById<ImageButton>(Resource.Id.closeButton);
            _actionText = itemView.FindViewById<TextView>(Resource.Id.action);

            // We need to ensure all the views are clipped inside the rounded rect background.
            itemView.ClipToOutline = true;
        }

        public AndroidView View => _itemView;

        public virtual void Update(IToast toastViewModel)
        {
            _mainAction = toastViewModel.MainAction;
            _closeAction = toastViewModel.CloseAction;
            _messageTextView.Text = toastViewModel.Message;

            // A non-empty IconUrl takes precedence over the local IconPath.
            _mainImage.SetImagePath(string.IsNullOrEmpty(toastViewModel.IconUrl)
                ? toastViewModel.IconPath
                : toastViewModel.IconUrl);
            

            // Recycled holders are bound many times; removing the handlers first keeps each one
            // subscribed at most once.
            _itemView.Click -= ItemViewOnClick;
            _closeButton.Click -= CloseButtonOnClick;
            _actionText.Click -= ItemViewOnClick;

            // Without action text the whole card triggers the main action and the close button
            // triggers the close action. With action text only the action label triggers the main
            // action, and the card has no close button and is not clickable.
            if (string.IsNullOrEmpty(toastViewModel.ActionText))
            {
                _closeButton.Visibility = ViewStates.Visible;
                _actionText.Visibility = ViewStates.Gone;
                _itemView.Click += ItemViewOnClick;
                _closeButton.Click += CloseButtonOnClick;
                _itemView.Clickable = true;
            }
            else
            {
                _closeButton.Visibility = ViewStates.Gone;
                _actionText.Visibility = ViewStates.Visible;
                _actionText.Text = toastViewModel.ActionText;
                _actionText.Click += ItemViewOnClick;
                _itemView.Clickable = false;
            }
        }

        private void CloseButtonOnClick(object sender, EventArgs e)
        {
            _closeAction?.Invoke();
        }

        private void ItemViewOnClick(object sender, EventArgs e)
        {
            _mainAction?.Invoke();
        }
    }
}
