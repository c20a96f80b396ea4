namespace CyteTia
{
    /// <summary>
    /// LEVEL is 0, so an unset condition reads as LEVEL.
    /// </summary>
    public enum EFunctionOpenConditionType
    {
        LEVEL = 0,
    }
}
