namespace CyteTia
{
    /// <summary>
    /// Marks the achievement service; nothing fetches it through this interface.
    /// </summary>
    public interface IAchievementSys
    {
    }
}
