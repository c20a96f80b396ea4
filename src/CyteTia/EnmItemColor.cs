namespace CyteTia
{
    /// <summary>
    /// ITEM_COLOR_GREEN and IC_GREEN are distinct values, 1 and 5; compare by value, not by name.
    /// </summary>
    public enum EnmItemColor
    {
        ITEM_COLOR_LIGHT_YELLOW = 0,
        ITEM_COLOR_GREEN = 1,
        ITEM_COLOR_WHITE = 2,
        ITEM_COLOR_BLUE = 3,
        ITEM_COLOR_YELLOW = 4,
        IC_GREEN = 5,
        IC_PURPLE = 6,
    }
}
