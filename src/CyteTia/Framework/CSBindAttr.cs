namespace CyteTia.Framework
{
    /// <summary>
    /// The three states are 0, 1 and 2; BIND_NO_IN_PACHET is a separate value, not a flag.
    /// </summary>
    public enum CSBindAttr
    {
        BIND_NO = 0,
        BIND_YES = 1,
        BIND_NO_IN_PACHET = 2,
    }
}
