namespace CyteTia
{
    public enum eActorAnimationSlot
    {
        /// <summary>
        /// Only member, and the default value of the type.
        /// </summary>
        eAAS_ATTACK = 0,
    }
}
