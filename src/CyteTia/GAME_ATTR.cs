namespace CyteTia
{
    public enum GAME_ATTR
    {
        GAME_ATTR_COUNTRY_ID = 0,
    }
}
