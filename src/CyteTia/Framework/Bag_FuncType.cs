namespace CyteTia.Framework
{
    /// <summary>
    /// Values are explicit, from 0 to 3, so reordering the members keeps each number.
    /// </summary>
    public enum Bag_FuncType
    {
        FUNC_TYPE_ITEM_FENJIE = 0,
        FUNC_TYPE_EQUIP_EXCHANGE = 1,
        FUNC_TYPE_SKILL_UPGRADE = 2,
        FUNC_TYPE_ITEM_USE_BY_CONFIG = 3,
    }
}
