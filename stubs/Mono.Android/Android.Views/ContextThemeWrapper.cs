// Stand-in for the Android host's Mono.Android surface (android.view.ContextThemeWrapper): a context wrapper
// that keeps its theme resource and has its own layout inflater.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		int themeResId;

		public ContextThemeWrapper () : base ((Context) null) { }

		public ContextThemeWrapper (Context @base, int themeResId)
			: base (@base)
		{
			this.themeResId = themeResId;
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		LayoutInflater inflater;

		// Its own inflater, cloned from its base context's into this context, as Android's theme wrapper does.
		public override Java.Lang.Object GetSystemService (string name)
		{
			if (name == LayoutInflaterService && BaseContext != null)
				return inflater ??= LayoutInflater.From (BaseContext).CloneInContext (this);
			return base.GetSystemService (name);
		}

		public virtual void SetTheme (int resid)
		{
			themeResId = resid;
		}

		public int ThemeResId => themeResId;
	}
}
