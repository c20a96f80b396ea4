namespace CyteTia
{
    public enum eFloatConfigKey
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        eConfigKey_HeightEffectOffset = 0,
    }
}
