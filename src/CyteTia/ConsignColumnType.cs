namespace CyteTia
{
    /// <summary>
    /// Column values run 0 to 3 without gaps; 0 is also the default.
    /// </summary>
    public enum ConsignColumnType
    {
        ITEM_LEVEL_COLUMN = 0,
        ITEM_UNIT_PRICE_COLUMN = 1,
        REMAIN_TIME_COLUMN = 2,
        RESERVED_RELATIVE_PRICE_COLUMN = 3,
    }
}
