namespace CyteTia
{
    public enum GAME_ATTR
    {
        GAME_ATTR_COUNTRY_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
