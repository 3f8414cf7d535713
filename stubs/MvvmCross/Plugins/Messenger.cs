// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Plugins.Messenger): messages, the messenger hub and subscription tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            Sender = sender;
        }

        public object Sender { get; private set; }
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    /// <summary>
    /// Returned by Subscribe; disposing it ends the subscription.
    /// </summary>
    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly object[] _dependentObjects;
        private Action _disposeMe;

        public MvxSubscriptionToken(Guid id, Action disposeMe, params object[] dependentObjects)
        {
            Id = id;
            _disposeMe = disposeMe;
            _dependentObjects = dependentObjects;
        }

        public Guid Id { get; private set; }

        public void Dispose()
        {
            var disposeMe = System.Threading.Interlocked.Exchange(ref _disposeMe, null);
            if (disposeMe != null)
            {
                disposeMe();
            }
        }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;

        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;

        MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage;

        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage;

        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
        int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
        bool HasSubscriptionsForTag<TMessage>(string tag) where TMessage : MvxMessage;
        int CountSubscriptionsForTag<TMessage>(string tag) where TMessage : MvxMessage;
        IList<string> GetSubscriptionTagsFor<TMessage>() where TMessage : MvxMessage;

        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
        void Publish(MvxMessage message);
        void Publish(MvxMessage message, Type messageType);

        void RequestPurge(Type messageType);
        void RequestPurgeAll();
    }

    /// <summary>
    /// The hub. Messages reach the subscriptions of exactly their published type. Delivery: Subscribe at
    /// once on the publishing thread; SubscribeOnMainThread through the IMvxMainThreadDispatcher when one
    /// exists (else at once); SubscribeOnThreadPoolThread on a pool thread. Subscriptions are kept until
    /// their token is disposed (tokens are the project's handle; weak and strong behave alike here).
    /// </summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        private enum Delivery
        {
            Immediate,
            MainThread,
            ThreadPool
        }

        private sealed class Subscription
        {
            public Guid Id;
            public string Tag;
            public Delivery Delivery;
            public Action<MvxMessage> Action;
        }

        private readonly Dictionary<Type, Dictionary<Guid, Subscription>> _subscriptions =
            new Dictionary<Type, Dictionary<Guid, Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
        {
            return Add(deliveryAction, tag, Delivery.Immediate);
        }

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
        {
            return Add(deliveryAction, tag, Delivery.MainThread);
        }

        public MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null)
            where TMessage : MvxMessage
        {
            return Add(deliveryAction, tag, Delivery.ThreadPool);
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage
        {
            Remove(typeof(TMessage), subscriptionToken.Id);
        }

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            return CountSubscriptionsFor<TMessage>() > 0;
        }

        public int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            return Snapshot(typeof(TMessage)).Count;
        }

        public bool HasSubscriptionsForTag<TMessage>(string tag) where TMessage : MvxMessage
        {
            return CountSubscriptionsForTag<TMessage>(tag) > 0;
        }

        public int CountSubscriptionsForTag<TMessage>(string tag) where TMessage : MvxMessage
        {
            return Snapshot(typeof(TMessage)).Count(s => s.Tag == tag);
        }

        public IList<string> GetSubscriptionTagsFor<TMessage>() where TMessage : MvxMessage
        {
            return Snapshot(typeof(TMessage)).Select(s => s.Tag).Distinct().ToList();
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            Publish(message, typeof(TMessage));
        }

        public void Publish(MvxMessage message)
        {
            Publish(message, message.GetType());
        }

        public void Publish(MvxMessage message, Type messageType)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            foreach (var subscription in Snapshot(messageType))
            {
                Deliver(subscription, message);
            }
        }

        /// <summary>
        /// In MvvmCross this schedules the removal of weak subscriptions whose subscriber has been
        /// collected; here it does nothing, because `Add` keeps every subscription until its token
        /// is disposed or `Unsubscribe` is called, whatever `MvxReference` was passed.
        /// </summary>
        public void RequestPurge(Type messageType)
        {
        }

        public void RequestPurgeAll()
        {
        }

        private static void Deliver(Subscription subscription, MvxMessage message)
        {
            var action = subscription.Action;
            switch (subscription.Delivery)
            {
                case Delivery.MainThread:
                    var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
                    if (dispatcher != null)
                    {
                        dispatcher.RequestMainThreadAction(() => action(message));
                    }
                    else
                    {
                        action(message);
                    }

                    break;
                case Delivery.ThreadPool:
                    Task.Run(() =>
                    {
                        try
                        {
                            action(message);
                        }
                        catch (Exception exception)
                        {
                            Mvx.Warning("Exception in thread pool delivery of {0}: {1}", message.GetType().Name, exception);
                        }
                    });
                    break;
                default:
                    action(message);
                    break;
            }
        }

        /// <summary>
        /// Unlike the MvvmCross hub, which publishes an `MvxSubscriberChangeMessage` when the
        /// number of subscribers for a message type changes, this stub sends no message when a
        /// subscription is added or removed.
        /// </summary>
        private MvxSubscriptionToken Add<TMessage>(Action<TMessage> deliveryAction, string tag, Delivery delivery)
            where TMessage : MvxMessage
        {
            if (deliveryAction == null)
            {
                throw new ArgumentNullException("deliveryAction");
            }

            var subscription = new Subscription
            {
                Id = Guid.NewGuid(),
                Tag = tag,
                Delivery = delivery,
                Action = m => deliveryAction((TMessage)m)
            };

            lock (_subscriptions)
            {
                Dictionary<Guid, Subscription> forType;
                if (!_subscriptions.TryGetValue(typeof(TMessage), out forType))
                {
                    forType = new Dictionary<Guid, Subscription>();
                    _subscriptions[typeof(TMessage)] = forType;
                }

                forType[subscription.Id] = subscription;
            }

            return new MvxSubscriptionToken(subscription.Id, () => Remove(typeof(TMessage), subscription.Id), deliveryAction);
        }

        private void Remove(Type messageType, Guid id)
        {
            lock (_subscriptions)
            {
                Dictionary<Guid, Subscription> forType;
                if (_subscriptions.TryGetValue(messageType, out forType))
                {
                    forType.Remove(id);
                }
            }
        }

        private List<Subscription> Snapshot(Type messageType)
        {
            lock (_subscriptions)
            {
                Dictionary<Guid, Subscription> forType;
                return _subscriptions.TryGetValue(messageType, out forType)
                    ? forType.Values.ToList()
                    : new List<Subscription>();
            }
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxMessenger>())
            {
                Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            }
        }
    }
}
