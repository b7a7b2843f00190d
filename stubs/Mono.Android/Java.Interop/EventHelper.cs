// Stand-in for the Android host's Mono.Android surface (Java.Interop): joins C# events to a bound listener object.
// Pure managed bookkeeping: one implementor per event source, created on the first handler and handed to the setter.
using System;

namespace Java.Interop
{
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (
				ref WeakReference implementor,
				Func<TImplementor> creator,
				Action<TInterface> setListener,
				Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || !TryGet (implementor, out impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (
				ref WeakReference implementor,
				Func<TImplementor, bool> empty,
				Action<TInterface> unsetListener,
				Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor == null || !TryGet (implementor, out TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default);
				implementor = null;
				impl.Dispose ();
			}
		}

		static bool TryGet<TImplementor> (WeakReference reference, out TImplementor value)
			where TImplementor : class
		{
			value = reference.Target as TImplementor;
			return value != null;
		}
	}
}
