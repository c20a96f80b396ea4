namespace CyteTia
{
    public enum eEquipSuiteColorType
    {
        /// <summary>
        /// Orange is 0, so an unset value reads as orange.
        /// </summary>
        enESCT_ORANGE_SUIT = 0,
        enESCT_PURPLE_SUIT = 1,
    }
}
