namespace CyteTia
{
    /// <summary>
    /// Marks the bubble tips service; callers reach it as Singleton&lt;BubbleTipsSys&gt;.
    /// </summary>
    public interface IBubbleTipsSys
    {
    }
}
