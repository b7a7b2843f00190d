/*
 * Reports network availability as one read-only bool.
 */
namespace MelriFen.Core.Services.Internal.Network
{
	public interface INetworkService
	{
		bool IsNetworkAvailable { get; }
	}
}
