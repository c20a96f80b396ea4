namespace CyteTia
{
    public enum eRequireEvent
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        ReqOpenRenownRankUIFamilyBattleLast = 0,
    }
}
