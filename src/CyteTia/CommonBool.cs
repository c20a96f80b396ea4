namespace CyteTia
{
    /// <summary>
    /// An int cast to this enum names a member only for 0 and 1.
    /// </summary>
    public enum CommonBool
    {
        COMMON_BOOL_TRUE = 0,
        COMMON_BOOL_YES = 1,
    }
}
