namespace CyteTia.Framework
{
    /// <summary>
    /// OnlinePlay is 0, the default.
    /// </summary>
    public enum EGameMode
    {
        OnlinePlay,
        OfflinePlay,
        SkillEditor
    }
}
