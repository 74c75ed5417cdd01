// Stand-in for the MvvmCross 5 Messenger plugin (MvvmCross.Plugins.Messenger): publish/subscribe by exact message type.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        /// <summary>
        /// A null sender is accepted in this stub, unlike MvvmCross, whose MvxMessage constructor
        /// throws ArgumentNullException for it.
        /// </summary>
        protected MvxMessage(object sender) { Sender = sender; }

        public object Sender { get; }
    }

    /// <summary>Disposing the token ends the subscription.</summary>
    public sealed class MvxSubscriptionToken : IDisposable
    {
        readonly Action _unsubscribe;

        internal MvxSubscriptionToken(Action unsubscribe) { _unsubscribe = unsubscribe; }

        public void Dispose() => _unsubscribe();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    /// <summary>Subscribe delivers on the publishing thread, SubscribeOnMainThread through the main-thread dispatcher.</summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        /// <summary>
        /// Delivery actions are held by strong references until their token is disposed, unlike
        /// MvvmCross, whose hub holds subscriptions weakly by default so they can lapse once the
        /// token is collected.
        /// </summary>
        readonly List<KeyValuePair<Type, Action<object>>> _subscriptions = new List<KeyValuePair<Type, Action<object>>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage =>
            Add(typeof(TMessage), m => deliveryAction((TMessage)m));

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage =>
            Add(typeof(TMessage), m => MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() => deliveryAction((TMessage)m)));

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<Action<object>> actions;
            lock (_subscriptions) actions = _subscriptions.Where(s => s.Key == typeof(TMessage)).Select(s => s.Value).ToList();
            foreach (var action in actions)
                action(message);
        }

        MvxSubscriptionToken Add(Type type, Action<object> action)
        {
            var subscription = new KeyValuePair<Type, Action<object>>(type, action);
            lock (_subscriptions) _subscriptions.Add(subscription);
            return new MvxSubscriptionToken(() => { lock (_subscriptions) _subscriptions.Remove(subscription); });
        }
    }

    public class PluginLoader : MvvmCross.Platform.Plugins.IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxMessenger>())
                Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        }
    }
}
