/*
 * Broadcast targets with INVALID as 0, the default, then COUNTRY and FAMILY.
 */
namespace net
{
	public enum EnmBroadcastType
	{
		ENM_BROADCAST_TYPE_INVALID = 0,
		ENM_BROADCAST_TYPE_COUNTRY = 1,
		ENM_BROADCAST_TYPE_FAMILY = 2,
	}
}
