// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
using System;

namespace MvvmCross.Plugin.Messenger
{
    /// <summary>
    /// Disposing the token ends the subscription. The token keeps the delivery action alive, so
    /// a weak subscription made with a lambda lasts as long as its token is kept.
    /// </summary>
    public sealed class MvxSubscriptionToken : IDisposable
    {
        private Action _disposeMe;
        // Held only to keep the delivery actions alive while the token is.
        private readonly object[] _dependentObjects;

        public MvxSubscriptionToken(Guid id, Action disposeMe, params object[] dependentObjects)
        {
            Id = id;
            _disposeMe = disposeMe;
            _dependentObjects = dependentObjects;
        }

        public Guid Id { get; }

        public void Dispose()
        {
            var disposeMe = _disposeMe;
            _disposeMe = null;
            disposeMe?.Invoke();
        }
    }
}
