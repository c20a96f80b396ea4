/*
 * Item bind codes where AFTER_GET, not NONE, holds the default value 0.
 */
namespace net
{
	public enum EnmBindAttr
	{
		ITEM_BIND_ATTR_AFTER_GET = 0,
		ITEM_BIND_ATTR_NONE = 1,
		ITEM_BIND_ATTR_AFTER_USE = 2,
	}
}
