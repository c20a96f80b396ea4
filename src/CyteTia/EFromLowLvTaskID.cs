namespace CyteTia
{
    /// <summary>
    /// Values start at 1, so the default 0 names no task.
    /// </summary>
    public enum EFromLowLvTaskID
    {
        FLYBIRD_1 = 1,
        FLYBIRD_2 = 2,
    }
}
