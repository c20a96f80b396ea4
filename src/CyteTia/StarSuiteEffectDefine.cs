namespace CyteTia
{
    public enum StarSuiteEffectDefine
    {
        /// <summary>
        /// The only member has value 0, the enum's default.
        /// </summary>
        STAR_SUIT_SHANGYANG_EFFECT = 0,
    }
}
