/*
 * Adapts a single callback to Glide's request listener interface.
 */
using System;
using Bumptech.Glide.Load.Engine;
using Bumptech.Glide.Load;
using Bumptech.Glide.Request;
using Bumptech.Glide.Request.Target;
using Java.Lang;

namespace MelriFen.Android.Utils
{
    public class GlideRequestListener : Java.Lang.Object, IRequestListener
    {
        private readonly Action _onFinish;

        public GlideRequestListener(Action onFinish)
        {
            _onFinish = onFinish;
        }

        /// <summary>
        /// Failure and success both run the same callback, and it must be non-null. Returning false
        /// lets Glide go on with its normal handling of the target.
        /// </summary>
        public bool OnLoadFailed(GlideException p0, Java.Lang.Object p1, ITarget p2, bool p3)
        {
            _onFinish.Invoke();
            return false;
        }

        public bool OnResourceReady(Java.Lang.Object p0, Java.Lang.Object p1, ITarget p2, DataSource p3, bool p4)
        {
            _onFinish.Invoke();
            return false;
        }
    }
}
