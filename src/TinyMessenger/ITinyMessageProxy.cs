namespace TinyMessenger
{
	/// <summary>
	/// Message proxy interface
	/// </summary>
	public interface ITinyMessageProxy
	{
		/// <summary>
		/// Lets a proxy decide how a message reaches a subscription, such as on which thread.
		/// </summary>
		void Deliver(ITinyMessage message, ITinyMessageSubscription subscription);
	}
}
