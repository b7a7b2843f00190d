/*
 * A ConstraintLayout that owns an MvvmCross binding context and holds its data context back while
 * off screen. On detach it caches the current data context and clears it, so bindings stop
 * updating; on attach it restores the cached value if nothing else was set. A data context set
 * while detached is only cached, and any live one is cleared. Disposing clears all bindings and
 * the cache.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using MvvmCross.Binding.Attributes;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views
{
    public class MvxConstraintLayout : ConstraintLayout, IMvxBindingContextOwner
    {
        private readonly IMvxAndroidBindingContext _bindingContext;

        private object _cachedDataContext;
        private bool _isAttachedToWindow;

        public MvxConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The context must implement IMvxLayoutInflaterHolder, or the cast throws.
            _bindingContext = new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context);
        }

        /// <summary>
        /// Used when wrapping an existing Java object; this path creates no binding context.
        /// </summary>
        protected MvxConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected IMvxAndroidBindingContext AndroidBindingContext => _bindingContext;

        public IMvxBindingContext BindingContext
        {
            get => _bindingContext;
            set => throw new NotImplementedException("BindingContext is readonly in the list item");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ClearAllBindings();
                _cachedDataContext = null;
            }

            base.Dispose(disposing);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            _isAttachedToWindow = true;

            // An assignment made after attach wins over the cached value.
            if (_cachedDataContext != null && DataContext == null)
            {
                DataContext = _cachedDataContext;
            }
        }

        protected override void OnDetachedFromWindow()
        {
            // Cached before clearing, so the next attach can bring back the same context.
            _cachedDataContext = DataContext;
            DataContext = null;

            base.OnDetachedFromWindow();

            _isAttachedToWindow = false;
        }

        private View _content;

        protected View Content
        {
            get => _content;
            set
            {
                _content = value;
                OnContentSet();
            }
        }

        protected virtual void OnContentSet()
        { }

        [MvxSetToNullAfterBinding]
        public object DataContext
        {
            get => _bindingContext.DataContext;
            set
            {
                // While attached, the value goes straight to the binding context; otherwise it is
                // kept for the next attach and the live context is cleared.
                if (_isAttachedToWindow)
                {
                    _bindingContext.DataContext = value;
                    return;
                }
                _cachedDataContext = value;
                if (_bindingContext.DataContext != null)
                {
                    _bindingContext.DataContext = null;
                }
            }
        }
    }
}
