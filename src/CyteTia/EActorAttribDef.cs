namespace CyteTia
{
    public enum EActorAttribDef
    {
        /// <summary>
        /// Taken from the network macro, so it equals EActorAttributeType.Gender.
        /// </summary>
        EACT_Sex = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
    }
}
