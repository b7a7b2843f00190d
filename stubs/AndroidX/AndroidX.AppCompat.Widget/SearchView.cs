// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.widget.SearchView): a row holding the query's
// edit field (id search_src_text, where the device types); the field's text is the query, and each change or
// submit tells the query-text listener and the QueryTextChange / QueryTextSubmit handlers.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Interop;

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
	public partial class SearchView : LinearLayout
	{
		readonly EditText queryTextView;
		IOnQueryTextListener onQueryTextListener;

		public SearchView (Context context) : this (context, null) { }

		public SearchView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			queryTextView = new EditText (context) { Id = DeviceHost.ResourceId ("search_src_text", "id") };
			queryTextView.TextChanged += (s, e) => OnQueryTextChanged (queryTextView.Text);
			queryTextView.EditorAction += (s, e) => OnSubmitQuery ();
			AddView (queryTextView);
		}

		public SearchView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected SearchView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual string Query => queryTextView?.Text ?? string.Empty;

		public virtual string QueryHint {
			get => queryTextView.Hint;
			set => queryTextView.Hint = value;
		}

		public virtual void SetQuery (string query, bool submit)
		{
			if (query != Query)
				queryTextView.Text = query;
			if (submit)
				OnSubmitQuery ();
		}

		public virtual void SetOnQueryTextListener (IOnQueryTextListener listener) => onQueryTextListener = listener;

		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

		void OnQueryTextChanged (string newText)
		{
			if (onQueryTextListener != null && onQueryTextListener.OnQueryTextChange (newText))
				return;
			QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (false, newText));
		}

		void OnSubmitQuery ()
		{
			var query = Query;
			if (onQueryTextListener != null && onQueryTextListener.OnQueryTextSubmit (query))
				return;
			QueryTextSubmit?.Invoke (this, new QueryTextSubmitEventArgs (false, query));
		}

		[Register ("androidx/appcompat/widget/SearchView$OnQueryTextListener", "", "AndroidX.AppCompat.Widget.SearchView/IOnQueryTextListenerInvoker")]
		public partial interface IOnQueryTextListener : IJavaObject, IJavaPeerable
		{
			bool OnQueryTextChange (string newText);
			bool OnQueryTextSubmit (string query);
		}

		public partial class QueryTextChangeEventArgs : EventArgs
		{
			public QueryTextChangeEventArgs (bool handled, string newText)
			{
				Handled = handled;
				NewText = newText;
			}

			public bool Handled { get; set; }
			public string NewText { get; }
		}

		public partial class QueryTextSubmitEventArgs : EventArgs
		{
			public QueryTextSubmitEventArgs (bool handled, string query)
			{
				Handled = handled;
				Query = query;
			}

			public bool Handled { get; set; }
			public string Query { get; }
		}
	}
}
