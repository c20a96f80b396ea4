namespace CyteTia
{
    public enum HardwarePerformanceLevel
    {
        HardwarePerformanceLevelMedium = 0,
    }
}
