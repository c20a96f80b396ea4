namespace CyteTia
{
    /// <summary>
    /// Marks the pooled GameObject service; callers reach it as Singleton&lt;GameObjectPool&gt;.
    /// </summary>
    public interface IGameObjectPool
    {
    }
}
