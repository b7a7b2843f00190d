// Stand-in for the AndroidX AppCompat binding (androidx.appcompat.widget.SearchView): a row holding the query's
// edit field (id search_src_text, where the device types); the field's text is the query, and each change of it
// tells the QueryTextChange handlers.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
	public partial class SearchView : LinearLayout
	{
		readonly EditText queryTextView;

		public SearchView (Context context) : this (context, null) { }

		public SearchView (Context context, IAttributeSet attrs)
			: base (context, attrs)
		{
			int id = DeviceHost.ResourceId ("search_src_text", "id");
			queryTextView = new EditText (context) { Id = id == 0 ? NoId : id };
			queryTextView.TextChanged += (s, e) => QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (false, queryTextView.Text));
			AddView (queryTextView);
		}

		public SearchView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected SearchView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual string Query => queryTextView?.Text ?? string.Empty;

		public virtual string QueryHint {
			get => queryTextView.Hint;
			set => queryTextView.Hint = value;
		}

		// Nothing here acts on a submitted query.
		public virtual void SetQuery (string query, bool submit)
		{
			if (query != Query)
				queryTextView.Text = query;
		}

		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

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
	}
}
