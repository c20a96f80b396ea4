namespace CyteTia
{
    public static class eActorAttrType
    {
        /// <summary>
        /// A const int, not an enum member, so no cast is needed.
        /// </summary>
        public const int Speed = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SPEED;
    }
}
