namespace CyteTia
{
    public enum HeroAttribute
    {
        HA_ItemID_CLOTHES = 0,
        HA_Player_FrameID = 1,
        HA_ItemID_WEAPON = 2,
        HA_GENDER = 3,
    }
}
