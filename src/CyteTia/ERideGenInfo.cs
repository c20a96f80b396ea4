namespace CyteTia
{
    public enum ERideGenInfo
    {
        /// <summary>
        /// Starts at 1, so the default value 0 names no member.
        /// </summary>
        ERIDE_GEN_FIRST = 1,
        ERIDE_GEN_SEC = 2,
    }
}
