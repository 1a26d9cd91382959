/*
 * Routes messages from publishers to subscribers by message type. Subscribe wraps the delivery
 * action and filter in a Subscription, files it with its proxy and returns the token that
 * Unsubscribe later matches. Publish first works under the lock on subscriptions: it drops
 * subscriptions whose receiver has been collected and picks those whose type and filter accept the
 * message. It then hands each chosen subscription to its proxy outside the lock. PublishAsync runs
 * Publish on the thread pool, and both collections are guarded by that one lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace TinyMessenger
{
	/// <summary>
	/// Messenger hub: keeps subscriptions and delivers each published message to those of its type
	/// whose filter accepts it. Subscriptions hold their receiver weakly unless asked for strong
	/// references. A message's Sender is never read.
	/// </summary>
	public sealed class TinyMessengerHub : ITinyMessengerHub
	{
		readonly List<ITinyMessageSubscription> subscriptions = new List<ITinyMessageSubscription>();
		readonly Dictionary<ITinyMessageSubscription, ITinyMessageProxy> proxies = new Dictionary<ITinyMessageSubscription, ITinyMessageProxy>();

		/// <summary>
		/// The shorter overloads fill in an accept-all filter, weak references unless told
		/// otherwise, and DefaultTinyMessageProxy.Instance.
		/// </summary>
		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, m => true, false, DefaultTinyMessageProxy.Instance);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, m => true, false, proxy);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, m => true, useStrongReferences, DefaultTinyMessageProxy.Instance);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, m => true, useStrongReferences, proxy);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, messageFilter, false, DefaultTinyMessageProxy.Instance);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, messageFilter, false, proxy);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences) where TMessage : class, ITinyMessage
		{
			return Subscribe(deliveryAction, messageFilter, useStrongReferences, DefaultTinyMessageProxy.Instance);
		}

		public TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage
		{
			if (deliveryAction == null)
				throw new ArgumentNullException("deliveryAction");
			if (messageFilter == null)
				throw new ArgumentNullException("messageFilter");
			if (proxy == null)
				throw new ArgumentNullException("proxy");

			// The token records the hub and TMessage; Unsubscribe finds subscriptions by this
			// exact token object.
			var token = new TinyMessageSubscriptionToken(this, typeof(TMessage));
			var subscription = new Subscription<TMessage>(token, deliveryAction, messageFilter, useStrongReferences);
			lock (subscriptions)
			{
				subscriptions.Add(subscription);
				// The proxy is keyed by the subscription object, and Publish looks it up there for
				// every delivery.
				proxies[subscription] = proxy;
			}
			return token;
		}

		public void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage
		{
			if (subscriptionToken == null)
				throw new ArgumentNullException("subscriptionToken");

			lock (subscriptions)
			{
				// Every subscription holding this token is removed; an unknown token leaves the
				// list unchanged.
				subscriptions.RemoveAll(s => s.SubscriptionToken == subscriptionToken);
			}
		}

		public void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage
		{
			if (message == null)
				throw new ArgumentNullException("message");

			// Delivery works on a copy, so a handler may subscribe or unsubscribe while it runs.
			var deliveries = new List<KeyValuePair<ITinyMessageSubscription, ITinyMessageProxy>>();
			lock (subscriptions)
			{
				// Every entry is a Subscription<T>, so the cast holds; this is where subscribers
				// that were garbage collected leave the list.
				subscriptions.RemoveAll(s => !((IWeakSubscription)s).IsAlive);
				foreach (var subscription in subscriptions)
				{
					// The check uses the message's runtime type through as, so a subscription to a
					// base message type also receives derived messages.
					if (subscription.ShouldAttemptDelivery(message))
						deliveries.Add(new KeyValuePair<ITinyMessageSubscription, ITinyMessageProxy>(subscription, proxies[subscription]));
				}
			}

			// An exception thrown from a proxy's Deliver leaves Publish and skips the deliveries
			// after it.
			foreach (var delivery in deliveries)
				delivery.Value.Deliver(message, delivery.Key);
		}

		public void PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage
		{
			PublishAsync(message, null);
		}

		public void PublishAsync<TMessage>(TMessage message, AsyncCallback callback) where TMessage : class, ITinyMessage
		{
			// Exceptions from Publish stay in the task; the callback, if given, receives the
			// finished task as its IAsyncResult.
			var task = Task.Run(() => Publish(message));
			if (callback != null)
				task.ContinueWith(t => callback(t));
		}

		interface IWeakSubscription
		{
			bool IsAlive { get; }
		}

		/// <summary>
		/// A weak subscription keeps its delivery method and only a weak reference to the object
		/// the method runs on, so a subscriber that is gone receives nothing.
		/// </summary>
		class Subscription<TMessage> : ITinyMessageSubscription, IWeakSubscription where TMessage : class, ITinyMessage
		{
			readonly Action<TMessage> strongAction;
			readonly WeakReference receiver;
			readonly MethodInfo method;
			readonly Func<TMessage, bool> filter;

			public Subscription(TinyMessageSubscriptionToken token, Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences)
			{
				SubscriptionToken = token;
				filter = messageFilter;
				// A delegate to a static method has no Target, so there is nothing to hold weakly
				// and the delegate is kept as is.
				if (useStrongReferences || deliveryAction.Target == null)
				{
					strongAction = deliveryAction;
				}
				else
				{
					// Keeping the delegate itself would hold its Target alive, so only the method
					// and a weak reference to the target are kept.
					receiver = new WeakReference(deliveryAction.Target);
					method = deliveryAction.Method;
				}
			}

			public TinyMessageSubscriptionToken SubscriptionToken { get; private set; }

			public bool IsAlive
			{
				// receiver is null for strong subscriptions, so strongAction is tested first.
				get { return strongAction != null || receiver.IsAlive; }
			}

			public bool ShouldAttemptDelivery(ITinyMessage message)
			{
				var typed = message as TMessage;
				// The filter runs only after the type test, so it always gets a non-null TMessage.
				return typed != null && IsAlive && filter(typed);
			}

			public void Deliver(ITinyMessage message)
			{
				var action = strongAction;
				if (action == null)
				{
					// The target may be collected between the check in Publish and this call; the
					// delivery is then silently dropped.
					var target = receiver.Target;
					if (target == null)
						return;
					// The delegate is rebuilt from the method and the live target for each
					// delivery.
					action = (Action<TMessage>)Delegate.CreateDelegate(typeof(Action<TMessage>), target, method);
				}
				action((TMessage)message);
			}
		}
	}
}
