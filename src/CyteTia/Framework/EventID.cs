namespace CyteTia.Framework
{
    /// <summary>
    /// The five strength events have explicit values from 0 to 4, so reordering the members keeps
    /// each number.
    /// </summary>
    public enum EventID
    {
        UI_STRENGTH_SELECT = 0,
        UI_STRENGTH_CANCEL = 1,
        UI_STRENGTH_START = 2,
        UI_STRENGTH_SUCCESS = 3,
        UI_STRENGTH_FAIL = 4,
    }
}
