namespace CyteTia.Framework
{
    /// <summary>
    /// ProTemporality is a literal, not taken from the net macro table, so it does not follow that
    /// table when it changes.
    /// </summary>
    public enum EPSetType
    {
        ProTemporality = 1221,
    }
}
