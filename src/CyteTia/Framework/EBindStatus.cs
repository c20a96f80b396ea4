namespace CyteTia.Framework
{
    /// <summary>
    /// NOT_BIND is 0, so an unset EBindStatus reads as not bound.
    /// </summary>
    public enum EBindStatus
    {
        NOT_BIND = 0,
    }
}
