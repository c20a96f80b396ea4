namespace DataCenter
{
    public enum DATA_TYPE
    {
        ATTRIBUTE_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
        ATTRIBUTE_BAGUASHILIN = 1210,
    }
}
