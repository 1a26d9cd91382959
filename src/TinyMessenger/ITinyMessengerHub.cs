using System;

namespace TinyMessenger
{
	/// <summary>
	/// Messenger hub responsible for taking subscriptions/publications and delivering of messages.
	/// </summary>
	public interface ITinyMessengerHub
	{
		/// <summary>
		/// Subscribe to a message type with the given destination and delivery action.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination and delivery action with the given proxy hub.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="proxy">Message proxy to use when delivering the message</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		/// <exception cref="ArgumentNullException">Thrown when proxy is <c>null</c></exception>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination and delivery action.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="useStrongReferences">Use strong references to destination and deliveryAction </param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination and delivery action.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="useStrongReferences">Use strong references to destination and deliveryAction </param>
		/// <param name="proxy">Message proxy to use when delivering the message</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		/// <exception cref="ArgumentNullException">Thrown when proxy is <c>null</c></exception>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination, delivery action and message filter.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="messageFilter">Filter function</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination, delivery action and message filter with the given proxy
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="messageFilter">Filter function</param>
		/// <param name="proxy">Message proxy to use when delivering the message</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		/// <exception cref="ArgumentNullException">Thrown when proxy is <c>null</c></exception>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination, delivery action and message filter.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="messageFilter">Filter function</param>
		/// <param name="useStrongReferences">Use strong references to destination and deliveryAction </param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Subscribe to a message type with the given destination, delivery action and message filter.
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="deliveryAction">Action to invoke when message is delivered</param>
		/// <param name="messageFilter">Filter function</param>
		/// <param name="useStrongReferences">Use strong references to destination and deliveryAction </param>
		/// <param name="proxy">Message proxy to use when delivering the message</param>
		/// <returns>TinyMessageSubscription used to unsubscribing</returns>
		/// <exception cref="ArgumentNullException">Thrown when proxy is <c>null</c></exception>
		TinyMessageSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, Func<TMessage, bool> messageFilter, bool useStrongReferences, ITinyMessageProxy proxy) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Unsubscribe from a particular message type.
		/// </summary>
		/// <param name="subscriptionToken">Subscription token received from Subscribe</param>
		/// <typeparam name="TMessage">Type of message</typeparam>
		void Unsubscribe<TMessage>(TinyMessageSubscriptionToken subscriptionToken) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Publish a message to any subscribers
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="message">Message instance</param>
		void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Publish a message to any subscribers asynchronously
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="message">Message instance</param>
		void PublishAsync<TMessage>(TMessage message) where TMessage : class, ITinyMessage;

		/// <summary>
		/// Publish a message to any subscribers asynchronously
		/// </summary>
		/// <typeparam name="TMessage">Type of message</typeparam>
		/// <param name="message">Message instance</param>
		/// <param name="callback">Method to execute when async call is completed. If <c>null</c> no method is called</param>
		void PublishAsync<TMessage>(TMessage message, AsyncCallback callback) where TMessage : class, ITinyMessage;
	}
}
