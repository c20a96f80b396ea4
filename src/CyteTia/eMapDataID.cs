namespace CyteTia
{
    public enum eMapDataID
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        MapID_CityAndFightWar = 0,
    }
}
