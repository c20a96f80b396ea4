namespace CyteTia
{
    /// <summary>
    /// These members hold counts, 9 and 3; cast them to int to use them as limits.
    /// </summary>
    public enum EnmStarSuiteType
    {
        SunMaxCount = 9,
        MoonMaxCount = 3,
    }
}
