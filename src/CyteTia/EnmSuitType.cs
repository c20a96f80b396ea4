namespace CyteTia
{
    public enum EnmSuitType
    {
        /// <summary>
        /// Star is 0, so it is this type's default value.
        /// </summary>
        INPUT_SUIT_STAR = 0,
    }
}
