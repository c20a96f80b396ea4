namespace CyteTia
{
    public enum EntityAttributeEnum
    {
        BookHoldState = 0,
        SnatchedBook = 0,
        MAX_WEAPON_ID = 1,
        MAX_EQUIP_ID = 2,
    }
}
