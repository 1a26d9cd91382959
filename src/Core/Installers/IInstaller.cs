/*
 * Contract for a component that reports whether it is installed and whose Install returns a bool.
 */
namespace Syrodor.Core.Installers
{
	public interface IInstaller
	{
		bool IsInstalled { get; }

		bool Install();
	}
}
