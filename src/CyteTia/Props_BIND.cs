namespace CyteTia
{
    public enum Props_BIND
    {
        /// <summary>
        /// The only member is 0, the default for this enum.
        /// </summary>
        TYPE_BIND = 0,
    }
}
