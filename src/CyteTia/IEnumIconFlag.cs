namespace CyteTia
{
    public enum IEnumIconFlag
    {
        ICONFLAG_PREVIEW = 1,
        ICONFLAG_ITEM_BASE = 2,
        ICONFLAG_EFFECT_1 = 4,
        ICONFLAG_HOT_KEY = 8,
        ICONFLAG_TIP = 16,
        ICONFLAG_LOCK_16 = 32,
    }
}
