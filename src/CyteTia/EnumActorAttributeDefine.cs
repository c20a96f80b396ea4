namespace CyteTia
{
    public static class EnumActorAttributeDefine
    {
        /// <summary>
        /// A const copied from LocalProperty.Level, so callers take its value at compile time.
        /// </summary>
        public const int ACTOR_A_LEVEL = LocalProperty.Level;
    }
}
