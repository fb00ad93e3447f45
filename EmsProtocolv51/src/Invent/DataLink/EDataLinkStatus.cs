/*
 * Connection lifecycle states, numbered 0 (Disconnected) to 3 (Disconnecting).
 */
namespace Invent.DataLink
{
	public enum EDataLinkStatus
	{
		Disconnected,
		Connecting,
		Connected,
		Disconnecting
	}
}
