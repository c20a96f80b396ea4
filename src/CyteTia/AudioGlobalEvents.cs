namespace CyteTia
{
    /// <summary>
    /// Each member has an explicit number, so inserting members never shifts the others.
    /// </summary>
    public enum AudioGlobalEvents
    {
        Play_ui_tips = 0,
        Play_CommonButton = 1,
        Play_ui_cancel = 2,
    }
}
