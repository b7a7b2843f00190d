// Stand-in for FFImageLoading.Cross (FFImageLoading.Cross.MvxCachedImageView): OnFinish tells that loading the
// image named by ImagePath has ended (shown, or failed). Nothing is downloaded here, so a load ends as soon as the
// path is applied; RaiseFinish is to be called then.
using System;

namespace FFImageLoading.Cross
{
	public partial class MvxCachedImageView
	{
		public event EventHandler OnFinish;

		internal void RaiseFinish () => OnFinish?.Invoke (this, EventArgs.Empty);
	}
}
