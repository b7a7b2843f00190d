// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
using System;

namespace MvvmCross.Plugin.Messenger
{
    public interface IMvxMessenger
    {
        /// <summary>
        /// Delivers on the publishing thread.
        /// </summary>
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage;

        /// <summary>
        /// Delivers through the main-thread dispatcher.
        /// </summary>
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage;

        /// <summary>
        /// Delivers on a thread-pool thread.
        /// </summary>
        MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak)
            where TMessage : MvxMessage;

        void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage;

        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;

        /// <summary>
        /// Goes to the subscribers of the message's own type.
        /// </summary>
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }
}
