// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): binds views as a layout inflates them.
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.Binders;
using MvvmCross.Logging;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.Binders
{
    /// <summary>
    /// The inflater's factory during BindingInflate: makes each view as the inflater (or the
    /// factory it had before) would, then reads the view's MvxBind attribute (in any namespace:
    /// local:MvxBind, app:MvxBind) and binds it ("Text Name; Click SaveCommand") to the binding
    /// context's data context, registering the bindings with the context.
    /// </summary>
    public class MvxBindingLayoutInflaterFactory : Java.Lang.Object, LayoutInflater.IFactory2
    {
        public const string BindingAttributeName = "MvxBind";

        private readonly LayoutInflater _inflater;
        private readonly IMvxAndroidBindingContext _bindingContext;
        private readonly LayoutInflater.IFactory2 _previousFactory2;
        private readonly LayoutInflater.IFactory _previousFactory;

        public MvxBindingLayoutInflaterFactory(LayoutInflater inflater, IMvxAndroidBindingContext bindingContext,
            LayoutInflater.IFactory2 previousFactory2 = null, LayoutInflater.IFactory previousFactory = null)
        {
            _inflater = inflater;
            _bindingContext = bindingContext;
            if (previousFactory2 is MvxBindingLayoutInflaterFactory binding)
            {
                previousFactory2 = binding._previousFactory2;
                previousFactory = binding._previousFactory;
            }
            _previousFactory2 = previousFactory2;
            _previousFactory = previousFactory2 == null ? previousFactory : null;
        }

        public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            var view = _previousFactory2?.OnCreateView(parent, name, context, attrs)
                       ?? _previousFactory?.OnCreateView(name, context, attrs)
                       ?? _inflater.OnCreateView(context, parent, name, attrs);
            if (view != null)
                BindView(view, attrs);
            return view;
        }

        public View OnCreateView(string name, Context context, IAttributeSet attrs) => OnCreateView(null, name, context, attrs);

        private void BindView(View view, IAttributeSet attrs)
        {
            var bindingText = ReadBindingText(attrs);
            if (string.IsNullOrWhiteSpace(bindingText))
                return;

            var ioc = Mvx.IoCProvider;
            if (!ioc.CanResolve<IMvxBinder>())
            {
                MvxLog.Warn($"No binder registered: \"{bindingText}\" on {view.GetType().Name} is not bound");
                return;
            }
            foreach (var binding in ioc.Resolve<IMvxBinder>().Bind(_bindingContext.DataContext, view, bindingText))
                _bindingContext.RegisterBinding(view, binding);
        }

        /// <summary>
        /// The value of the attribute named MvxBind, whatever its namespace or prefix.
        /// </summary>
        public static string ReadBindingText(IAttributeSet attrs) => ReadAttribute(attrs, BindingAttributeName);

        public static string ReadAttribute(IAttributeSet attrs, string attributeName)
        {
            if (attrs == null)
                return null;
            for (var i = 0; i < attrs.AttributeCount; i++)
            {
                var name = attrs.GetAttributeName(i);
                var colon = name?.LastIndexOf(':') ?? -1;
                if (colon >= 0)
                    name = name.Substring(colon + 1);
                if (name == attributeName)
                    return attrs.GetAttributeValue(i);
            }
            return null;
        }
    }
}
