namespace CyteTia
{
    public enum HeroAttributeEnum
    {
        PROWESS = 0,
        GOLD_MONEY = 1,
        BINDGOLD_MONEY = 2,
        TAEL_MONEY = 3,
        TICKET_MONEY = 4,
        ATTR_NOBILITY = 5,
    }
}
