namespace CyteTia.Framework
{
    public enum ENUM_APPEND_ATTR_TYPE
    {
        APPEND_ATTR_TYPE_FIGHT_POWER = 0,
    }
}
