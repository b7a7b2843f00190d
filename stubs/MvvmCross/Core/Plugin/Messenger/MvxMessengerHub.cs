// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Base;
using MvvmCross.Logging;

namespace MvvmCross.Plugin.Messenger
{
    public class MvxMessengerHub : IMvxMessenger
    {
        private enum DeliveryThread
        {
            Publisher,
            MainThread,
            ThreadPool
        }

        private readonly Dictionary<Type, Dictionary<Guid, Subscription>> _subscriptions =
            new Dictionary<Type, Dictionary<Guid, Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage =>
            Add(deliveryAction, reference, DeliveryThread.Publisher);

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage =>
            Add(deliveryAction, reference, DeliveryThread.MainThread);

        public MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage =>
            Add(deliveryAction, reference, DeliveryThread.ThreadPool);

        public void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage
        {
            if (mvxSubscriptionId != null)
                Remove(typeof(TMessage), mvxSubscriptionId.Id);
        }

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            return LiveSubscriptions(typeof(TMessage)).Count > 0;
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            foreach (var subscription in LiveSubscriptions(message.GetType()))
                subscription.Deliver(message);
        }

        private MvxSubscriptionToken Add<TMessage>(Action<TMessage> deliveryAction, MvxReference reference, DeliveryThread thread)
            where TMessage : MvxMessage
        {
            if (deliveryAction == null)
                throw new ArgumentNullException(nameof(deliveryAction));

            var id = Guid.NewGuid();
            var subscription = new Subscription<TMessage>(deliveryAction, reference, thread);
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(typeof(TMessage), out var ofType))
                    _subscriptions[typeof(TMessage)] = ofType = new Dictionary<Guid, Subscription>();
                ofType[id] = subscription;
            }
            return new MvxSubscriptionToken(id, () => Remove(typeof(TMessage), id), deliveryAction);
        }

        private void Remove(Type messageType, Guid id)
        {
            lock (_subscriptions)
            {
                if (_subscriptions.TryGetValue(messageType, out var ofType))
                    ofType.Remove(id);
            }
        }

        /// <summary>
        /// Subscriptions whose weak target has been collected are dropped here.
        /// </summary>
        private List<Subscription> LiveSubscriptions(Type messageType)
        {
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(messageType, out var ofType))
                    return new List<Subscription>();

                foreach (var dead in ofType.Where(s => !s.Value.IsAlive).Select(s => s.Key).ToList())
                    ofType.Remove(dead);
                return ofType.Values.ToList();
            }
        }

        private abstract class Subscription
        {
            private readonly DeliveryThread _thread;

            protected Subscription(DeliveryThread thread)
            {
                _thread = thread;
            }

            public abstract bool IsAlive { get; }

            protected abstract void Invoke(object message);

            public void Deliver(object message)
            {
                switch (_thread)
                {
                    case DeliveryThread.MainThread:
                        MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(() => Invoke(message));
                        break;
                    case DeliveryThread.ThreadPool:
                        Task.Run(() =>
                        {
                            try
                            {
                                Invoke(message);
                            }
                            catch (Exception exception)
                            {
                                MvxLog.Error(exception, "Message delivery failed");
                            }
                        });
                        break;
                    default:
                        Invoke(message);
                        break;
                }
            }
        }

        private sealed class Subscription<TMessage> : Subscription
        {
            private readonly Action<TMessage> _strongAction;
            private readonly WeakReference<Action<TMessage>> _weakAction;
            private readonly WeakReference _weakTarget;
            private readonly MethodInfo _method;

            public Subscription(Action<TMessage> action, MvxReference reference, DeliveryThread thread) : base(thread)
            {
                if (reference == MvxReference.Strong || action.Target == null)
                {
                    _strongAction = action;
                    return;
                }

                // Weak: the action's target is held weakly and the method called on it, so the
                // subscription lasts while the subscriber (or the token holding the action) does.
                _weakAction = new WeakReference<Action<TMessage>>(action);
                // MvvmCross holds only the delegate weakly, so dropping the token ends the
                // subscription. This stub can rebuild the delegate from a live target.
                _weakTarget = new WeakReference(action.Target);
                _method = action.Method;
            }

            public override bool IsAlive => _strongAction != null || _weakTarget.IsAlive;

            protected override void Invoke(object message)
            {
                var action = _strongAction;
                if (action == null && !_weakAction.TryGetTarget(out action))
                {
                    var target = _weakTarget.Target;
                    if (target == null)
                        return;
                    action = (Action<TMessage>)Delegate.CreateDelegate(typeof(Action<TMessage>), target, _method);
                }
                action((TMessage)message);
            }
        }
    }
}
