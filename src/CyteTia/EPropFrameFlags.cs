namespace CyteTia
{
    /// <summary>
    /// Powers of two, so flags can be combined with bitwise OR and tested with AND.
    /// </summary>
    public enum EPropFrameFlags
    {
        Epff_ClearStack = 1,
        Epff_Deposit = 2,
        Epff_Compose = 4,
    }
}
