using System;

namespace TinyMessenger
{
	/// <summary>
	/// Message subscriber interface
	/// </summary>
	public interface ITinyMessageSubscription
	{
		/// <summary>
		/// Delivery action
		/// </summary>
		/// <value>Action to perform on delivery</value>
		TinyMessageSubscriptionToken SubscriptionToken { get; }

		/// <summary>
		/// Ajudicates whether this recipient should receive the specified message
		/// </summary>
		/// <param name="message">Message</param>
		/// <returns>Flag indicating whether the recipient should receive the specified message</returns>
		bool ShouldAttemptDelivery(ITinyMessage message);

		/// <summary>
		/// Deliver the message
		/// </summary>
		/// <param name="message">Message to be delivered</param>
		/// <remarks>If the recipient no longer exists, the subscription shoulkd be removed from the hub</remarks>
		void Deliver(ITinyMessage message);
	}
}
