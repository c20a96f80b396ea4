namespace CyteTia
{
    /// <summary>
    /// Attribute ids of an actor's base stats (long attributes).
    /// </summary>
    public class BaseActor
    {
        public enum eType
        {
            BaseStat_Health = 0x385,
            BaseStat_MaxHealth = 0x386,
        }
    }
}
