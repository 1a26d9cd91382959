namespace TinyMessenger
{
	/// <summary>
	/// Tiny Messenger message contract
	/// </summary>
	public interface ITinyMessage
	{
		/// <summary>
		/// Sender of the message
		/// </summary>
		object Sender { get; }
	}
}
