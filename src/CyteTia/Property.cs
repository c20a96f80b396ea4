namespace CyteTia
{
    public enum Property
    {
        /// <summary>
        /// Aliases the network attribute ID, so a change to the macro changes this value.
        /// </summary>
        PlayIsSubscription = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_WX_SUBSCRIBE_STATE,
    }
}
