// Stand-in for the Android host's Mono.Android surface (android.view.LayoutInflater and its Factory and
// Factory2). Inflating a layout resource is the device's part: Inflate goes to DeviceHost.Inflate, which reads
// the layout and makes each view through DeviceHost.CreateView (this inflater's factories first, then the
// view class by reflection, as CreateView / OnCreateView do here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly string [] classPrefixes = { "android.widget.", "android.webkit.", "android.app.", "android.view." };
		static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type> (StringComparer.Ordinal);

		readonly Context context;
		IFactory factory;
		IFactory2 factory2;

		protected internal LayoutInflater (Context context)
		{
			this.context = context;
		}

		protected LayoutInflater (LayoutInflater original, Context newContext)
		{
			context = newContext;
			factory = original?.factory;
			factory2 = original?.factory2;
		}

		protected LayoutInflater (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static LayoutInflater From (Context context)
		{
			if (context == null)
				throw new Java.Lang.IllegalArgumentException ("context is null");
			return context.GetSystemService (Context.LayoutInflaterService) as LayoutInflater
				?? throw new Java.Lang.IllegalStateException ("LayoutInflater not found.");
		}

		public static LayoutInflater FromContext (Context context) => From (context);

		public virtual Context Context => context;

		public virtual LayoutInflater CloneInContext (Context newContext) => new LayoutInflater (this, newContext);

		public IFactory Factory {
			get => factory;
			set => factory = value;
		}

		public IFactory2 Factory2 {
			get => factory2;
			set {
				factory2 = value;
				factory = value;
			}
		}

		public virtual View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		// What the device's hook gives: the root when attached to it, else the layout's own root view.
		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var inflate = DeviceHost.Inflate;
			return inflate == null ? null : inflate (this, resource, root, attachToRoot);
		}

		// Makes a view of the named class (a Java class name or a .NET one) with its (Context, IAttributeSet) constructor.
		public View CreateView (string name, string prefix, IAttributeSet attrs)
		{
			var type = FindViewType ((prefix ?? string.Empty) + name);
			if (type == null)
				throw new InflateException ("Binary XML file: Error inflating class " + (prefix ?? string.Empty) + name);
			var ctor = type.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new [] { typeof (Context), typeof (IAttributeSet) }, null)
				?? throw new InflateException ("Binary XML file: Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
			try {
				return (View) ctor.Invoke (new object [] { context, attrs });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		protected virtual View OnCreateView (string name, IAttributeSet attrs)
		{
			if (name.IndexOf ('.') >= 0)
				return CreateView (name, null, attrs);
			foreach (var prefix in classPrefixes) {
				if (FindViewType (prefix + name) != null)
					return CreateView (name, prefix, attrs);
			}
			return CreateView (name, "android.view.", attrs);
		}

		protected virtual View OnCreateView (View parent, string name, IAttributeSet attrs) => OnCreateView (name, attrs);

		public virtual View OnCreateView (Context viewContext, View parent, string name, IAttributeSet attrs) => OnCreateView (parent, name, attrs);

		// The factories first (Factory2, then Factory), then this inflater's own OnCreateView.
		internal View CreateViewFromTag (View parent, string name, IAttributeSet attrs)
		{
			View view = null;
			if (factory2 != null)
				view = factory2.OnCreateView (parent, name, context, attrs);
			else if (factory != null)
				view = factory.OnCreateView (name, context, attrs);
			return view ?? OnCreateView (context, parent, name, attrs);
		}

		// A layout names a view by its Java class (android.widget.TextView) or its .NET class, any case.
		static Type FindViewType (string name)
		{
			lock (viewTypes) {
				if (viewTypes.TryGetValue (name, out var known))
					return known;
			}
			string jniName = name.Replace ('.', '/');
			var candidates = DeviceHost.LoadedTypes ().Where (t => typeof (View).IsAssignableFrom (t) && !t.IsAbstract && !t.IsGenericTypeDefinition).ToList ();
			var registered = candidates.FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == jniName);
			var named = candidates.FirstOrDefault (t => string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase));
			var found = registered ?? named;
			lock (viewTypes)
				viewTypes [name] = found;
			return found;
		}

		[Register ("android/view/LayoutInflater$Factory", "", "Android.Views.LayoutInflater/IFactoryInvoker")]
		public partial interface IFactory : IJavaObject, IJavaPeerable
		{
			View OnCreateView (string name, Context context, IAttributeSet attrs);
		}

		[Register ("android/view/LayoutInflater$Factory2", "", "Android.Views.LayoutInflater/IFactory2Invoker")]
		public partial interface IFactory2 : IFactory
		{
			View OnCreateView (View parent, string name, Context context, IAttributeSet attrs);
		}
	}

	[Register ("android/view/InflateException", DoNotGenerateAcw = true)]
	public partial class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
		protected InflateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
