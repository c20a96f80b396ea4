namespace CyteTia.Framework
{
    /// <summary>
    /// EntryList_Max is 0, the same as this enum's default value.
    /// </summary>
    public enum EntryListType
    {
        EntryList_Max = 0,
    }
}
