using System;
using System.Reflection;

namespace TinyMessenger
{
	/// <summary>
	/// Base message implementation
	/// </summary>
	public abstract class TinyMessageBase : ITinyMessage
	{
		/// <summary>
		/// Held weakly so a pending message does not keep its sender alive. Sender returns null
		/// once the sender has been collected.
		/// </summary>
		private WeakReference _Sender;

		/// <summary>
		/// Message sender (weak reference)
		/// </summary>
		public object Sender
		{
			get
			{
				return (_Sender != null) ?  _Sender.Target : null;
			}
		}

		/// <summary>
		/// Initializes a new instance of the TinyMessageBase class.
		/// </summary>
		/// <param name="sender">Message sender (required)</param>
		/// <exception cref="System.ArgumentNullException">Sender is null</exception>
		public TinyMessageBase(object sender)
		{
			// Every message type passes through here, so no message can ever be built without a
			// sender.
			if (sender == null)
				throw new ArgumentNullException("sender");

			_Sender = new WeakReference(sender);
		}
	}

	/// <summary>
	/// Generic message with user-specified content
	/// </summary>
	/// <typeparam name="TContent">Content type to store</typeparam>
	public class GenericTinyMessage<TContent> : TinyMessageBase
	{
		/// <summary>
		/// Contents of the message
		/// </summary>
		public TContent Content { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the GenericTinyMessage class.
		/// </summary>
		/// <param name="sender">Message sender (required)</param>
		/// <param name="content">Contents to store in this message</param>
		/// <exception cref="System.ArgumentNullException">Sender is null</exception>
		public GenericTinyMessage(object sender, TContent content)
			: base(sender)
		{
			this.Content = content;
		}
	}

	/// <summary>
	/// Message with user-specified content and clients are able to cancel the message
	/// </summary>
	/// <typeparam name="TContent">Content type to store</typeparam>
	public class CancellableGenericTinyMessage<TContent> : TinyMessageBase
	{
		/// <summary>
		/// Action to be invoked when message has been cancelled
		/// </summary>
		public Action Cancel { get; protected set; }

		/// <summary>
		/// Contents of the message
		/// </summary>
		public TContent Content { get; protected set; }

		/// <summary>
		/// Initializes a new instance of the CancellableGenericTinyMessage class.
		/// </summary>
		/// <param name="sender">Message sender (required)</param>
		/// <param name="content">Contents to store in this message</param>
		/// <param name="cancelAction">Action to be invoked when message has been cancelled by any client</param>
		/// <exception cref="System.ArgumentNullException">cancelAction is null [sender is checked in base class]</exception>
		public CancellableGenericTinyMessage(object sender, TContent content, Action cancelAction)
			: base(sender)
		{
			// Any subscriber may invoke Cancel, so a null action is refused here instead of
			// failing later when called.
			if (cancelAction == null)
				throw new ArgumentNullException("cancelAction");

			this.Content = content;
			this.Cancel = cancelAction;
		}
	}

	/// <summary>
	/// Tiny messenger subscription token
	/// </summary>
	public sealed class TinyMessageSubscriptionToken : IDisposable
	{
		/// <summary>
		/// Held weakly so an outstanding token does not keep the hub alive. Dispose then becomes a
		/// no-op once the hub is collected.
		/// </summary>
		private WeakReference _Hub;
		private Type _MessageType;

		/// <summary>
		/// Initializes a new instance of the TinyMessageSubscription class.
		/// </summary>
		/// <param name="hub">Hub</param>
		/// <param name="messageType">Message type</param>
		/// <exception cref="System.ArgumentNullException">Hub is null</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">Message type does not implement ITinyMessage</exception>
		public TinyMessageSubscriptionToken(ITinyMessengerHub hub, Type messageType)
		{
			if (hub == null)
				throw new ArgumentNullException("hub");

			// Only ITinyMessage types can later be passed to the generic Unsubscribe. Any other
			// type fails here at construction, not at Dispose.
			if (typeof(ITinyMessage).IsAssignableFrom(messageType) == false)
				throw new ArgumentOutOfRangeException("messageType");

			_Hub = new WeakReference(hub);
			_MessageType = messageType;
		}

		/// <summary>
		/// Implement IDisposable
		/// </summary>
		public void Dispose()
		{
			// If Hub is still alive
			if (_Hub.IsAlive == true)
			{
				// Cast back to hub
				ITinyMessengerHub hub = _Hub.Target as ITinyMessengerHub;
				// A collected hub, or a target that is not a hub, leaves nothing to unsubscribe.
				// Dispose still completes.
				if (hub != null)
				{
					// Get the unsubscribe method
					MethodInfo unsubscribe = typeof(ITinyMessengerHub).GetMethod("Unsubscribe", new Type[] { typeof(TinyMessageSubscriptionToken) });
					// Unsubscribe is generic in the message type, which is known here only as a
					// Type. The method is therefore closed over _MessageType by reflection and
					// invoked with this token.
					unsubscribe = unsubscribe.MakeGenericMethod(new Type[] { _MessageType });

					// Invoke the message on the target
					unsubscribe.Invoke(hub, new object[] { this });
				}
			}

			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Default implementation of ITinyMessageProxy that simply delivers the message
	/// </summary>
	public sealed class DefaultTinyMessageProxy : ITinyMessageProxy
	{
		#region Singleton

		private static readonly DefaultTinyMessageProxy _Instance;

		/// <summary>
		/// Static constructor to ensure singleton instance is not initialised before explicitly requested
		/// </summary>
		static DefaultTinyMessageProxy()
		{
			_Instance = new DefaultTinyMessageProxy();
		}

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static DefaultTinyMessageProxy Instance { get { return _Instance; } }

		#endregion

		/// <summary>
		/// Initialises a new instance of the DefaultMessageProxy class.
		/// </summary>
		private DefaultTinyMessageProxy()
		{}

		#region ITinyMessageProxy Members

		/// <summary>
		/// Deliver message. This method is expected to deliver the message (in a synchronous or asynchronous fashion).
		/// </summary>
		/// <param name="message">Message to deliver</param>
		/// <param name="subscription">Message subscription</param>
		public void Deliver(ITinyMessage message, ITinyMessageSubscription subscription)
		{
			// Hands the message straight to the subscription on the calling thread, with no
			// queuing or thread switch.
			subscription.Deliver(message);
		}

		#endregion
	}

	/// <summary>
	/// Thrown when an invalid attempt is made to subscribe to a message
	/// </summary>
	public class TinyMessengerSubscriptionException : Exception
	{
		/// <summary>
		/// {0} receives the message type and {1} the reason text.
		/// </summary>
		private const string ERROR_TEXT = @"Unable to add subscription for {0} : {1}";

		/// <summary>
		/// Initialises a new instance of the TinyMessengerSubscriptionException class.
		/// </summary>
		/// <param name="messageType">Type of message</param>
		/// <param name="reason">Reason for exception</param>
		public TinyMessengerSubscriptionException(Type messageType, string reason)
			: base(String.Format(ERROR_TEXT, messageType, reason))
		{}

		/// <summary>
		/// Initialises a new instance of the TinyMessengerSubscriptionException class.
		/// </summary>
		/// <param name="messageType">Type of message</param>
		/// <param name="reason">Reason for exception</param>
		/// <param name="innerException">Inner exception to wrap</param>
		public TinyMessengerSubscriptionException(Type messageType, string reason, Exception innerException)
			: base(String.Format(ERROR_TEXT, messageType, reason), innerException)
		{}
	}
}
