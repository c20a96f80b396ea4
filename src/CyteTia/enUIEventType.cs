namespace CyteTia
{
    /// <summary>
    /// No named members; only unnamed values such as 0 exist.
    /// </summary>
    public enum enUIEventType
    {
    }
}
