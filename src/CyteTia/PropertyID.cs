namespace CyteTia
{
    public enum PropertyID
    {
        /// <summary>
        /// Aliases the network level attribute ID, so the two always compare equal.
        /// </summary>
        PROPERTY_MUTICHARACTERCURLEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
    }
}
