/*
 * Lists profile actions in an MvvmCross list view that has a separator footer and no visible
 * dividers. The adapter builds a custom row view for each item and binds its icon, title, status
 * and click command to a ProfileAction. Item lookup is overridden to return null instead of
 * failing when the source is missing or a list index is out of range.
 */
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Api.Models;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils
{
    public class ProfileActionListView : MvxFooterListView
    {
        public ProfileActionListView(Context context, IAttributeSet attrs)
             : base(context, attrs)
        {
            // A fully transparent divider hides the line drawn between rows.
            Divider.Alpha = 0;
            SetFooterDividersEnabled(false);
            // The separator is taken from the row layout, which is inflated without a root. It
            // must be detached from its parent first, because Android rejects adding a view that
            // already has a parent.
            var view = LayoutInflater.From(Context).Inflate(Resource.Layout.profile_action_list_item, null);
            AndroidX.ConstraintLayout.Widget.ConstraintLayout layout = view.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.customSeparator);
            (layout.Parent as ViewGroup)?.RemoveView(layout);
            AddFooterView(layout);
            Adapter = new ProfileActionListItemViewAdapter(context);
        }
        
        private class ProfileActionListItemViewAdapter : MvxAdapterWithChangedEvent
        {
            private readonly Context _context;
            
            public ProfileActionListItemViewAdapter(Context context) : base(context)
            {
                _context = context;
            }

            protected override IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId)
            {
                return new ProfileActionListItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return base.GetView(position, convertView, parent);
            }

            public override object GetRawItem(int position)
            {
                if (ItemsSource == null)
                {
                    return null;
                }

                // Indexed sources are read directly. A position at or past Count returns null; for
                // example, position 3 in a three-item list gives null.
                if (ItemsSource is IList list)
                {
                    if (list.Count <= position)
                    {
                        return null;
                    }

                    return list[position];
                }
                // Other enumerables are walked from the start, with MoveNext running position + 1
                // times. For position 2 it runs three times and returns the third item.
                var enumerator = ItemsSource.GetEnumerator();
                for (var i = 0; i <= position; i++)
                {
                    enumerator.MoveNext();
                }

                return enumerator.Current;
            }

            public override bool IsEnabled(int position)
            {
                // Position 0 is disabled outright when the adapter is empty: Count 0 gives false
                // without asking the base. Every other case defers to the base.
                return (position > 0 || Count > 0) && base.IsEnabled(position);
            }
        }
        
        private class ProfileActionListItemView : MvxListItemView
        {
            public ProfileActionListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                var set = this.CreateBindingSet<ProfileActionListItemView, ProfileAction>();

                var image = Content.FindViewById<CachedImage>(Resource.Id.ivImage);
                // The icon binds to the whole ProfileAction, and the converter turns it into the
                // image path.
                set.Bind(image).For(t => t.ImagePath).To(vm => vm).OneWay().WithConversion<ProfileActionToIconConverter>();

                var text = Content.FindViewById<TextView>(Resource.Id.tvName);
                set.Bind(text).For(t => t.Text).To(vm => vm.Title).OneWay();
                
                var container = Content.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.constraintLayout1);
                // Tapping anywhere in the row container runs the item's Command.
                set.Bind(container).For(t => t.BindClick()).To(vm => vm.Command).OneWay();
                
                var status = Content.FindViewById<TextView>(Resource.Id.tvStatus);
                // Status text uses the default binding mode, unlike the one-way bindings above.
                set.Bind(status).For(t => t.Text).To(vm => vm.Status);

                set.Apply();
            }
        }
    }
}
