namespace CyteTia
{
    /// <summary>
    /// Level2 has value 0, so it is also the default.
    /// </summary>
    public enum ServiceLevelDef
    {
        Level2 = 0,
    }
}
