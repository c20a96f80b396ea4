namespace CyteTia
{
    public enum EnmStarSuiteType
    {
        SunMaxCount = 0,
        MoonMaxCount = 1,
    }
}
