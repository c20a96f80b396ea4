namespace CyteTia.Framework
{
    /// <summary>
    /// Int attribute ids of the hero.
    /// </summary>
    public class BaseAttr
    {
        public const int ATTR_FRIENDSHIP = 1208;
    }
}
