namespace CyteTia.Framework
{
    public enum EHERO_ATTR
    {
        HERO_ATTR_NATION = 0,
        HERO_ATTR_CUR_KING = 1,
    }
}
