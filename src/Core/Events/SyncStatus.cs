/*
 * Three states a synchronization can report: stopped, in progress, or failed.
 */
namespace Syrodor.Core.Events
{
	public enum SyncStatus
	{
		Stopped,
		Syncing,
		Error
	}
}
