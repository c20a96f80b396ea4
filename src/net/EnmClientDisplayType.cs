/*
 * Display kinds with SYSTEM at 1 and DISPALY_TYPE_PERSONAL at 2, leaving 0 unnamed.
 */
namespace net
{
	public enum EnmClientDisplayType
	{
		DISPLAY_TYPE_SYSTEM = 1,
		DISPALY_TYPE_PERSONAL = 2,
	}
}
