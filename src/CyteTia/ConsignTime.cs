namespace CyteTia
{
    /// <summary>
    /// The values are indexes 0 to 2, not the numbers in the names.
    /// </summary>
    public enum ConsignTime
    {
        e_ConsignTime_12 = 0,
        e_ConsignTime_24 = 1,
        e_ConsignTime_36 = 2,
    }
}
