namespace CyteTia
{
    /// <summary>
    /// No member is 0, so a default value has no name here.
    /// </summary>
    public enum XItemBindType
    {
        XBT_BINDED = 1,
    }
}
