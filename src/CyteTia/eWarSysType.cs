namespace CyteTia
{
    public enum eWarSysType
    {
        /// <summary>
        /// WarSys_None is 0, so an unset value means no war system.
        /// </summary>
        WarSys_None = 0,
        WarSys_Hongmeng = 1,
        WarSys_Togather = 2,
        WarSys_Battle = 3,
        WarSys_DragonBoat = 4,
        WarSys_Bid = 5,
    }
}
