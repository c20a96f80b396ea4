namespace CyteTia
{
    /// <summary>
    /// The default value 0 is the knight shop; SELL_TYPE_NO is last, at 2.
    /// </summary>
    public enum SellType
    {
        SELL_TYPE_KNIGHT_SHOP = 0,
        SELL_TYPE_HEROIN = 1,
        SELL_TYPE_NO = 2,
    }
}
